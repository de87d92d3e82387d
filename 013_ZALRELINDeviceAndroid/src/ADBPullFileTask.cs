/*
 * Downloads a file from an Android device over the ADB sync protocol. OnWork calls RequestRead,
 * which opens the sync session, stats the remote path and sends a RECV request. ReadFile then
 * loops over ReadData, which splits the device's DATA packets into buffer-sized pieces until DONE
 * arrives. The bytes go to an IFileConsumer, and progress is reported as a percentage of the stat
 * size. A failed or cancelled pull deletes the partial output. The remainLength field carries the
 * unread part of the current DATA packet between ReadData calls.
 */
using System;
using System.Diagnostics;
using System.Text;
using ZALRELIN.Common;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    internal class ADBPullFileTask : ADBFileSyncTask
    {
        #region Fields

        private IFileConsumer storage;
        private string remotePath;
        private bool copy_attrs;
        /// <summary>
        /// Bytes of the current DATA packet still to be read; 0 means the next ReadData call starts
        /// by reading a packet header.
        /// </summary>
        private int remainLength;

        #endregion

        #region Constructors

        public ADBPullFileTask(string deviceSn, string remotePath, string localPath, bool copy_attrs, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.storage = new FileConsumer(localPath);
            this.remotePath = remotePath;
            this.copy_attrs = copy_attrs;
        }

        /// 创建 Pull File 任务对象. 
        /// Creates an ADBPullFileTask instance.
        /// <param name="deviceSn"></param>
        /// <param name="remotePath"></param>
        /// <param name="storage"></param>
        /// <param name="copy_attrs"></param>
        /// <param name="completed"></param>
        /// <param name="userState"></param>
        public ADBPullFileTask(string deviceSn, string remotePath, IFileConsumer storage, bool copy_attrs, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.storage = storage;
            this.remotePath = remotePath;
            this.copy_attrs = copy_attrs;
        }

        #endregion

        #region Methods

        protected override bool OnWork(object workUserState)
        {
            bool bRet = false;

            ADBFileListNode info;
            if (this.RequestRead(out info))
            {
                bRet = ReadFile(info);
            }
            // Closes the transport even when the request or the stat failed.
            this.transport.Close();

            return bRet;
        }

        public bool RequestRead(out ADBFileListNode info)
        {
            info = null;

            var bRet = Request();
            if (bRet)
            {
                info = new ADBFileListNode();
                info.Name = this.remotePath;
                syncstat stat;
                if (sync_readstat(this.remotePath, out stat))
                {
                    // Stat fields arrive little-endian; the mode, size and modification time
                    // (epoch seconds) fill info, which drives progress and copy_attrs.
                    info.Mode = (int)BitUtils.LEToHost(stat.mode);
                    info.Length = BitUtils.LEToHost(stat.size);
                    info.Time = DateTimeUtils.DateTimeFromEpoch(BitUtils.LEToHost(stat.time));
                }
                else
                {
                    // A failed stat ends the request before RECV is sent; OnWork still closes the
                    // transport.
                    return false;
                }

                syncreq recv_req;
                var path_data = Encoding.UTF8.GetBytes(this.remotePath);
                int namelen = path_data.Length;
                recv_req.id = ADBFileSyncTask.ID_RECV;
                // RECV carries the UTF-8 byte length of the path, not its character count,
                // followed by the path bytes.
                recv_req.namelen = BitUtils.HostToLE(namelen);
                bRet = this.transport.writex(recv_req) && this.transport.writex(path_data, 0, namelen);
            }

            return bRet;
        }

        /// <summary>
        /// Returns bytes read, 0 at DONE, and -1 on failure (a FAIL or another unexpected packet
        /// id) or cancellation.
        /// </summary>
        public int ReadData(byte[] buffer, int offset, int count)
        {
            int iRet = -1;

            // Finishes the DATA packet already started before reading a new header. Example: a
            // 100000-byte packet with a 65536-byte buffer gives a first read of 65536, leaving
            // remainLength at 34464 if that many arrive, and the next call asks for just 34464.
            if (this.remainLength > 0)
            {
                iRet = this.transport.FixSizeReceive(buffer, offset, Math.Min(count, this.remainLength));
                if (iRet > 0)
                {
                    this.remainLength -= iRet;
                }
                return iRet;
            }

            syncdata data;
            // Cancellation and a failed header read both fall through with -1.
            if (!this.IsCancelled && this.transport.readx(out data))
            {
                if (data.id == ADBFileSyncTask.ID_DONE)
                {
                    return 0;
                }
                else if (data.id == ADBFileSyncTask.ID_DATA)
                {
                    var size = BitUtils.LEToHost(data.size);

                    iRet = this.transport.FixSizeReceive(buffer, offset, Math.Min(count, size));
                    if (iRet > 0)
                    {
                        this.remainLength = size - iRet;
                    }
                }
                else
                {
                    return -1;
                }
            }

            return iRet;
        }

        private bool ReadFile(ADBFileListNode info)
        {
            bool bRet = true;

            var watch = Stopwatch.StartNew();

            long total_recive = 0;
            // The consumer creates the output before any data is read, so a pull that fails early
            // still leaves a file for the cleanup below.
            var output = this.storage.Create(System.IO.FileOptions.SequentialScan);
            try
            {
                int percents = 0, read = 0;
                byte[] buffer = new byte[65536];
                while (!this.IsCancelled && (read = this.ReadData(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    total_recive += read;
                    if (info.Length > 0)
                    {
                        var newPercent = (int)((double)total_recive / info.Length * 100);
                        // Reports the first computed value and after that only jumps of two points
                        // or more: from 10, a new value of 11 is skipped and 12 is sent.
                        if (percents == 0 || newPercent > percents + 1)
                        {
                            percents = newPercent;
                            this.OnProgress(newPercent);
                        }
                    }
                }
                // Success needs the loop to end on DONE (read 0) with no cancellation; -1 or a
                // cancel marks failure.
                bRet = read == 0 && !this.IsCancelled;
            }
            finally
            {
                if (output != null)
                    output.Dispose();

                if (bRet)
                {
                    if (this.copy_attrs)
                    {
                        // Times are copied only when the consumer also exposes IFileInfo;
                        // otherwise copy_attrs has no effect.
                        var localFile = this.storage as IFileInfo;
                        if (localFile != null)
                        {
                            localFile.CreationTime = localFile.LastWriteTime = info.Time;
                        }
                    }
                }
                else
                {
                    // A failed cast to IFileSystemInfoDeletion or a failed delete is logged rather
                    // than thrown out of ReadFile.
                    try
                    {
                        ((IFileSystemInfoDeletion)this.storage).Delete();
                    }
                    catch (Exception ex)
                    {
                        Loger.Write("Pull file failure, Delete file Error: ", ex);
                    }
                }
            }

            watch.Stop();
            // Speed is logged only for successful pulls of at least 64 KiB, in MB/s.
            if (bRet && total_recive >= 65536)
            {
                double speed = 0.0;
                var time = watch.Elapsed.TotalSeconds;
                if (time > 0)
                {
                    speed = total_recive / time;
                }
                Loger.WriteLine(string.Format("Pull file {0} bytes, speed {1:###.##} MB/S!", total_recive, speed / 1048576), LogLevel.Info);
            }
            return bRet;
        }

        #endregion
    }
}
