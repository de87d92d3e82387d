using System;
using ZALRELIN.Device.Backup;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// An Android phone's storage as adb's df tells it: its shared storage (/sdcard, the phone's
    /// memory). A card is not looked for.
    /// </summary>
    public class AndroidStorageInfos : ReadSync, IStorageSpaceInfos
    {
        private readonly string serial;
        private readonly StorageSpaceInfo memory = new StorageSpaceInfo(StoreMedium.Phone, "/sdcard");
        private readonly StorageSpaceInfo card = new StorageSpaceInfo(StoreMedium.Card, "/storage/sdcard1");
        private readonly StorageSpaceInfo externalCard = new StorageSpaceInfo(StoreMedium.ExternalCard, "/storage/usbotg");

        public AndroidStorageInfos(string serial)
        {
            this.serial = serial;
        }

        public IStorageSpaceInfo Memory { get { return memory; } }
        public IStorageSpaceInfo Card { get { return card; } }
        public IStorageSpaceInfo ExternalCard { get { return externalCard; } }

        public event EventHandler MountedChanged { add { } remove { } }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            return Read(task);
        }

        internal bool Read(IAsyncTaskExecution task)
        {
            ADBStorageInfoTask df = new ADBStorageInfoTask(serial, memory.RootPath, null, null);
            if (!task.ExecuteTask(df))
            {
                return false;
            }
            memory.Total = (long)df.Size;
            memory.Used = (long)df.Used;
            memory.Available = (long)df.Free;
            return true;
        }
    }
}
