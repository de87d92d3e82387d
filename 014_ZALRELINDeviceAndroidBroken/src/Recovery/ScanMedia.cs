/*
 * Builds one scanned-file record from a row of string fields, parsing size, deleted flag, path,
 * dates and validity level by position. Only DownloadLocalType can change after construction, and
 * FetchFileManager sets it when a fetch completes.
 */
using System;
using MyIO = System.IO;

using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken.Recovery {
    internal class ScanMedia : IScanMedia
    {
        private const string FileDataPrefix = "StartTranslate_";
        private File_Type fileType;
        private string fileName;
        private long fileSize;
        public ScanMedia(string[] fileAttrs, File_Type fileType)
        {
           
            // The array needs at least eight entries. Index 0 is the id with every
            // "StartTranslate_" occurrence removed; index 1 is not read. The numeric fields at 2,
            // 3, 5, 6 and 7 throw on text that is not a number.
            this.Id = fileAttrs[0].Replace(FileDataPrefix,string.Empty);
            if (!string.IsNullOrEmpty(fileAttrs[4]))
            {
                this.fileName = MyIO.Path.GetFileName(fileAttrs[4]);
            }
            else
            {
                // With no device path, the id is used as the file name.
                this.fileName = this.Id;
            }          
            this.fileType = fileType;
            this.fileSize  = long.Parse(fileAttrs[2]);
            // Any nonzero value at index 3 means the file is deleted.
            this.IsDeleted = (int.Parse(fileAttrs[3]) == 0) ? false : true;
            this.DeviceFilePath = fileAttrs[4];
            // Indices 5 and 6 are converted by DateTimeUtils.DateTimeFrom1970.
            this.CreatedDate = System.DateTimeUtils.DateTimeFrom1970(long.Parse(fileAttrs[5]));
            this.ModifiedDate = System.DateTimeUtils.DateTimeFrom1970(long.Parse(fileAttrs[6]));
            // An empty level string gives Default without parsing.
            this.FileValid = !string.IsNullOrEmpty(fileAttrs[7]) ? GetFileLevel(int.Parse(fileAttrs[7])) : FileValidLevel.Default;
        }
        private FileValidLevel GetFileLevel(int level)
        {
            // 100 is Good, 10 to 99 is Poor, and 0 to 9 is Bad; negative values and values above
            // 100 are Unknown. For example, 55 gives Poor and 150 gives Unknown.
            if (level == 100)
            {
                return FileValidLevel.Good;
            }
            if (level >= 10 && level < 100)
            {
                return FileValidLevel.Poor;
            }
            if (level >= 0 && level < 10)
            {
                return FileValidLevel.Bad;
            }
            return FileValidLevel.Unknown;
        }
        public File_Type FileType
        {
            get { return fileType; }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public long Size
        {
            get { return this.fileSize; }
        }

        public DateTime CreatedDate
        {
            get;
            private set;
        }

        public DateTime ModifiedDate
        {
            get;
            private set;
        }

        public string Id
        {
            get;
            private set;
        }

        public bool IsDeleted
        {
            get;
            private set;
        }

        public string DeviceFilePath
        {
            get;
            private set;
        }

        public FileValidLevel FileValid
        {
            get;
            private set;
        }

        public DownloadStateType DownloadLocalType
        {
            get;
            set;
        }
    }
}
