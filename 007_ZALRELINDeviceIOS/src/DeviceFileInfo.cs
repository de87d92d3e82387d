/*
 * Wraps a DevFileInfo record from an iOS device in the IDeviceFileInfo interface, reporting its
 * name, path, size, timestamps and type. The two timestamps are copied into fields at
 * construction, while the other properties read the stored devFileInfo on each access.
 */
using System;
using System.IO;

namespace ZALRELIN.Device.IOS
{
    internal class DeviceFileInfo : IDeviceFileInfo
    {
        private DevFileInfo devFileInfo;
        private bool hasChildFolder;
        private DateTime createTime;
        private DateTime modifyTime;
        /// <summary>
        /// With this constructor the timestamps stay at default(DateTime) and HasChildFolder is
        /// false.
        /// </summary>
        internal DeviceFileInfo()
        {
            this.devFileInfo = new DevFileInfo();
        }
        /// <summary>
        /// hasChildFolder comes from the caller and is not derived from devFileInfo.
        /// </summary>
        internal DeviceFileInfo(DevFileInfo devFileInfo,bool hasChildFolder)
        {
            this.devFileInfo = devFileInfo;
            this.hasChildFolder = hasChildFolder;
            this.createTime = devFileInfo.createTime;
            this.modifyTime = devFileInfo.modifyTime;
        }
        public string Name
        {
            get
            {
                // Takes the last path segment, so "/DCIM/100APPLE/IMG_0001.JPG" gives
                // "IMG_0001.JPG". A path ending in a separator gives an empty string.
                return System.IO.Path.GetFileName(devFileInfo.Path);
            }
        }

        public string Path
        {
            get 
            {
                return devFileInfo.Path;
            }
        }

        public long Length
        {
            get 
            {
                return devFileInfo.Size;
            }
        }

        public FileAttribute FileAttributes
        {
            // Only the Folder type counts as a directory, so links report Normal.
            get { return IsFolder ? FileAttribute.Directory : FileAttribute.Normal; }
        }

        public bool IsFolder
        {
            get
            {
                return (devFileInfo.Type == ZALRELIN.Device.IOS.FileType.Folder);
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return this.createTime;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return this.modifyTime;
            }
        }

        public string ShortCutPath
        {
            // Returns the same value as Path, without resolving link targets.
            get { return devFileInfo.Path; }
        }

        public bool HasChildFolder { get { return this.hasChildFolder; } }

        public FileSystemType FileType
        {
            get
            {
                switch (devFileInfo.Type)
                {
                    case ZALRELIN.Device.IOS.FileType.File: return FileSystemType.RegFile;
                    case ZALRELIN.Device.IOS.FileType.Folder: return FileSystemType.Dir;
                    case ZALRELIN.Device.IOS.FileType.Link: return FileSystemType.Symlink;
                    // FileMask maps to a regular file, and any unlisted type gives Unknown.
                    case ZALRELIN.Device.IOS.FileType.FileMask: return FileSystemType.RegFile;
                    default: return FileSystemType.Unknown;
                }
            }
        }
    }
}
