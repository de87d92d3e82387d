/*
 * Holds the files of one AppDocumentItem. Both AddFile overloads build an AppDocumentFile bound to
 * that owner, one from a scan result and one from a device path, and append it to the list. Find
 * returns the first file whose Path is exactly equal, with case sensitivity, or null.
 */
using System;

using ZALRELIN.Device;
using ZALRELIN.Device.Android.Interop;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Android.Broken.Recovery;

namespace ZALRELIN.Device.Android.Broken
{
    class AppDocumentFileList : DataItemList<AppDocumentFile, IAppDocumentFile>, IAppDocumentFileList
    {
        private AppDocumentItem owner;

        public AppDocumentFileList(AppDocumentItem owner)
        {
            this.owner = owner;
        }

        public IScanMedia AddFile(ScanMedia media)
        {
            AppDocumentFile item = new AppDocumentFile(owner, media);
            this.Add(item);

            return item;
        }

        public IAppDocumentFile AddFile(string fileName)
        {
            // This overload uses the path constructor, so the new file has no local path and Open
            // reads its device path.
            AppDocumentFile item = new AppDocumentFile(this.owner, fileName);
            this.Add(item);

            return item;
        }

        public IAppDocumentFile Find(string path)
        {
            foreach(IAppDocumentFile file in this)
            {
                if (string.Equals(file.Path, path))
                    return file;
            }
            return null;
        }
    }

}
