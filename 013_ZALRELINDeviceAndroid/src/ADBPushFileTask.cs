/*
 * Uploads a file to an Android device over the ADB sync protocol. OnWork checks that the source
 * exists. RequestWrite then opens the sync session, resolves the remote target and sends SEND.
 * SendFile streams the source through WriteData in DATA packets and finishes with WriteTime, which
 * sends DONE carrying the modification time and reads the device's OKAY or FAIL answer.
 * Cancellation is checked between blocks, and OnWork closes the transport after the attempt.
 */
using System;
using System.Diagnostics;
using System.Text;
using ZALRELIN.Common;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    internal class ADBPushFileTask : ADBFileSyncTask
    {
        #region Fields

        private IFileProvider source;
        private string remotePath;
        private bool copy_attrs;

        #endregion

        #region Constructors

        /// <summary>
        /// Wraps the local path in a FileProvider, whose file name is used when remotePath is a
        /// directory.
        /// </summary>
        public ADBPushFileTask(string deviceSn, string locaPath, string remotePath, bool copy_attrs, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.source = new FileProvider(locaPath);
            this.remotePath = remotePath;
            this.copy_attrs = copy_attrs;
        }

        /// <summary>
        /// 创建 Push File 任务对象.
        /// Creates an ADBPushFileTask instance.
        /// </summary>
        /// <param name="deviceSn"></param>
        /// <param name="source"></param>
        /// <param name="remotePath"></param>
        /// <param name="copy_attrs"></param>
        /// <param name="completed"></param>
        /// <param name="userState"></param>
        public ADBPushFileTask(string deviceSn, IFileProvider source, string remotePath, bool copy_attrs, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.source = source;
            this.remotePath = remotePath;
            this.copy_attrs = copy_attrs;
        }

        #endregion

        #region Methods

        protected override bool OnWork(object workUserState)
        {
            bool bRet = false;

            // A missing source fails without opening any connection.
            if (this.source.Exists)
            {
                if (this.RequestWrite())
                {
                    bRet = SendFile(source);
                }
                this.transport.Close();
            }

            return bRet;
        }
        
        public bool RequestWrite()
        {
            var bRet = Request();
            if (bRet)
            {
                st_mode mode = st_mode.S_IFREG;
                string path = this.remotePath;
                this.sync_readmode(path, out mode);
                // If the remote path is a directory, the file goes inside it under the source's
                // own name, so /sdcard/Download plus a.txt becomes /sdcard/Download/a.txt.
                if ((mode & st_mode.S_IFDIR) == st_mode.S_IFDIR)
                {
                    var name = source.GetFileName();
                    // A source without a name cannot be placed in a directory, so this throws
                    // instead of returning false.
                    if (string.IsNullOrEmpty(name))
                        throw new ArgumentException("no filename.");

                    path = System.IO.UnixPath.Combine(this.remotePath, name);
                }

                syncreq req;
                req.id = ID_SEND;

                var path_data = Encoding.UTF8.GetBytes(path);
                // The SEND payload is the path followed by ",<mode>" with the mode written in
                // decimal; 0x81FF is octal 0100777, a regular file open to all. namelen covers
                // both parts.
                var extra_data = Encoding.UTF8.GetBytes(string.Format(System.Globalization.CultureInfo.InvariantCulture, ",{0}", 0x81FF));

                req.namelen = BitUtils.HostToLE(path_data.Length + extra_data.Length);
                bRet = this.transport.writex(req)
                       && this.transport.writex(path_data, 0, path_data.Length)
                       && this.transport.writex(extra_data, 0, extra_data.Length);
            }

            return bRet;
        }

        public int WriteData(byte[] buffer, int offset, int count)
        {
            int iRet = -1;
            // A count of 0 or less sends nothing and returns -1.
            if (count > 0)
            {
                int block_size = count;

                if (count > ADBFileSyncTask.SYNC_DATA_MAX)
                    block_size = ADBFileSyncTask.SYNC_DATA_MAX;

                iRet = 0;
                // Each block gets its own DATA header with its length, so a count of 2.5 times
                // SYNC_DATA_MAX goes out as two full blocks and one half block. If the task is
                // cancelled part way, the loop ends and the partial count is returned.
                while (!this.IsCancelled && count > iRet)
                {
                    int len = Math.Min(block_size, count - iRet);

                    syncdata data = new syncdata();
                    data.id = ID_DATA;
                    data.size = BitUtils.HostToLE(len);

                    if (this.transport.writex(data) && this.transport.writex(buffer, offset + iRet, len))
                    {
                        iRet += len;
                    }
                    else
                    {
                        // Any failed header or payload write abandons the rest and returns -1.
                        return -1;
                    }
                }
            }

            return iRet;
        }

        public bool WriteTime(DateTime fileTime)
        {
            bool bRet = false;
            syncdata final_data = new syncdata();
            final_data.id = ID_DONE;
            // DONE reuses the size field for the modification time as Unix epoch seconds,
            // truncated to 32 bits.
            final_data.size = (int)BitUtils.HostToLE((uint)DateTimeUtils.ToEpoch(fileTime));
            if (this.transport.writex(final_data))
            {
                // Flushes so the device receives DONE before this side blocks waiting for its
                // status.
                this.transport.Flush();

                syncstatus status;
                this.transport.readx(out status);
                bRet = (status.id == ID_OKAY);

                if (status.id == ID_FAIL)
                {
                    var len = BitUtils.LEToHost(status.msglen);
                    // At most 256 bytes of the failure message are read; Read may return fewer,
                    // and only those bytes are decoded into ErrorText.
                    if (len > 256)
                        len = 256;
                    byte[] msg = new byte[len];
                    len = this.transport.Read(msg, 0, len);
                    this.ErrorText = Encoding.UTF8.GetString(msg, 0, len);
                }
            }
            return bRet;
        }

        /// <summary>
        /// push file to remote
        /// </summary>
        /// <param name="source">a stream has filename</param>
        /// <returns></returns>
        private bool SendFile(IFileProvider source)
        {
            var watch = Stopwatch.StartNew();
            
            bool bRet;

            byte[] buffer = new byte[65536];

            long total_send = 0;
            using (var input = source.OpenRead(System.IO.FileOptions.SequentialScan))
            {
                int read;
                // Starts from the provider's length and prefers the opened stream's; a stream that
                // cannot report Length throws, which is ignored so the provider value stays.
                long max = source.Length;
                try
                {
                    max = input.Length;
                }
                catch (Exception)
                {
                }

                int percents = 0;
                bRet = true;
                while (!this.IsCancelled && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (this.WriteData(buffer, 0, read) > 0)
                    {
                        total_send += read;
                        var newPercent = (int)((double)total_send / max * 100);
                        // Progress follows the same rule as pulls: the first value, then only
                        // increases of at least two points.
                        if (percents == 0 || newPercent > percents + 1)
                        {
                            percents = newPercent;
                            this.OnProgress(newPercent);
                        }
                    }
                    else
                    {
                        bRet = false;
                        break;
                    }
                }
                // A cancel ends the loop without an error, so it is folded into the result here;
                // DONE is then not sent.
                bRet = bRet && !this.IsCancelled;
            }

            // DONE ends every transfer.
            if (bRet)
            {
                DateTime modify_time;
                var src_fileinfo = source as IFileSystemInfo;
                if (src_fileinfo != null)
                {
                    modify_time = src_fileinfo.LastWriteTime;
                }
                else
                {
                    // Sources without file-system info are stamped with the current local time.
                    modify_time = DateTime.Now;
                }
                bRet = this.WriteTime(modify_time);
            }

            watch.Stop();

            double speed = 0.0;
            var time = watch.Elapsed.TotalSeconds;
            if (time > 0)
            {
                speed = total_send / time;
            }
            // Throughput is logged for every attempt, failed ones included, at Verbose level.
            Loger.WriteLine(string.Format("{0:0.#} KB/s ({1} bytes in {2:0.###}s)", speed / 1024, total_send, time), LogLevel.Verbose);

            return bRet;
        }

        #endregion
    }
}
