/*
 * Requests files from the device by id through InteropBroken and records which requested files
 * have arrived. Files under 32 MiB are requested as soon as they are added. Larger ones wait in a
 * separate dictionary until StartAllFetch requests every one not yet marked successful. Completion
 * and failure arrive through a single native callback, registered on the first add, that carries
 * the file id as UTF-8 bytes. A completed id marks the matching media's DownloadLocalType as
 * Success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

using ZALRELIN.Service;
using ZALRELIN.Resources;
using ZALRELIN.Service.SQLiteDB;
using ZALRELIN.IO;

using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken.Recovery {
    internal class FetchFileManager
    {
        /// <summary>
        /// 32 * 1024 * 1024 = 33,554,432 bytes. A file of exactly this size counts as large.
        /// </summary>
        private const int FileSize = 32 *1024 *1024;

        private BrokenDevice device;
        private OPE_CALLBACK opeCallBack;
        
        /// <summary>
        /// Keyed by media id. Adding an id that is already present is ignored, so each file is
        /// queued once.
        /// </summary>
        private Dictionary<string, IScanMedia> perLargeFileIDDict;
        private Dictionary<string, IScanMedia> perSmallFileIDDict;

        private class DescendingComparer : IComparer<IScanMedia> {
            #region IComparer<IScanMedia> 成员

            public int Compare(IScanMedia x, IScanMedia y)
            {
                return x.Size.CompareTo(y.Size);
            }

            #endregion
        }
        public FetchFileManager(BrokenDevice device)
        {
            this.device = device;
            
            this.perLargeFileIDDict = new Dictionary<string, IScanMedia>();
            this.perSmallFileIDDict = new Dictionary<string, IScanMedia>();
        }
        public void AddPerFetchFile(IScanMedia media)
        {
            // The delegate is created once and kept in this field, so every later add reuses the
            // same registration.
            if (this.opeCallBack == null)
            {
                opeCallBack = new OPE_CALLBACK(OpeCallBack);
                InteropBroken.fetchSDCallBack = opeCallBack;
            }
            if (media.Size < FileSize)
            {
                // A small-file id already seen is neither stored nor requested a second time.
                if (!perSmallFileIDDict.ContainsKey(media.Id))
                {
                    perSmallFileIDDict.Add(media.Id, media);
                    InteropBroken.FetchFileById(media.Id);
                }
                return;
            }
            if (!perLargeFileIDDict.ContainsKey(media.Id))
            {
                perLargeFileIDDict.Add(media.Id, media);
            }            
        }

        public void StartAllFetch() {
            List<IScanMedia> largeList = new 
                List<IScanMedia>(perLargeFileIDDict.Values);

            largeList.Sort(new DescendingComparer());
            foreach (IScanMedia media in largeList)
            {
                // Files already marked Success by the callback are not requested again.
                if (media.DownloadLocalType != DownloadStateType.Success)
                {
                    InteropBroken.FetchFileById(media.Id);
                }
            }
        }

        private int OpeCallBack(Callback_Type type, int data1, IntPtr data2)
        {
            switch (type)
            {
                case Callback_Type.Callback_File:
                    FetchFileComplete(data1, data2);
                    break;
                case Callback_Type.Callback_TransferFileFail:
                    FetchFileFailed(data1, data2);
                    break;
            }
            // Other callback types are ignored, and every call returns 0.
            return 0;
        }

        private void FetchFileComplete(int data1, IntPtr data2)
        {
            // data1 is the byte length and data2 points to the id's UTF-8 bytes. For example,
            // data1 = 5 copies five bytes from data2 before decoding.
            byte[] valueBytes = new byte[data1];
            System.Runtime.InteropServices.Marshal.Copy(data2, valueBytes, 0, valueBytes.Length);
            string id = Encoding.UTF8.GetString(valueBytes);
            if (!string.IsNullOrEmpty(id))
            {
                Trace.WriteLine(string.Format("get file {0} complete", id));
                IScanMedia media = null;
                // The large-file dictionary is checked first. An id unknown to both dictionaries
                // is ignored.
                if (this.perLargeFileIDDict.ContainsKey(id))
                {
                    media = this.perLargeFileIDDict[id];
                }
                else if (this.perSmallFileIDDict.ContainsKey(id))
                {
                    media = this.perSmallFileIDDict[id];
                }
                if (media != null)
                {
                    media.DownloadLocalType = DownloadStateType.Success;
                }
            }
        }

        private void FetchFileFailed(int data1, IntPtr data2)
        {
            // Failure decodes the id the same way but only writes a trace line; the media's
            // download state is left as it was.
            byte[] valueBytes = new byte[data1];
            System.Runtime.InteropServices.Marshal.Copy(data2, valueBytes, 0, valueBytes.Length);
            string id = Encoding.UTF8.GetString(valueBytes);
            if (!string.IsNullOrEmpty(id))
            {
                Trace.WriteLine(string.Format("get file {0} failed", id));
            }
        }
    }
}
