using System;
using System.IO;
using PhoneStandIn;
using ZALRELIN.Device.Backup;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// An iPhone has one storage, the phone's memory: its size as the phone tells it, used by the
    /// data the phone holds. It has no card.
    /// </summary>
    public class IOSStorageInfos : ReadSync, IStorageSpaceInfos
    {
        private readonly StandInPhone phone;
        private readonly StorageSpaceInfo memory = new StorageSpaceInfo(StoreMedium.Phone, "/");
        private readonly StorageSpaceInfo card = new StorageSpaceInfo(StoreMedium.Card, "/");
        private readonly StorageSpaceInfo externalCard = new StorageSpaceInfo(StoreMedium.ExternalCard, "/");

        public IOSStorageInfos(StandInPhone phone)
        {
            this.phone = phone;
            Read();
        }

        public IStorageSpaceInfo Memory { get { return memory; } }
        public IStorageSpaceInfo Card { get { return card; } }
        public IStorageSpaceInfo ExternalCard { get { return externalCard; } }

        public event EventHandler MountedChanged { add { } remove { } }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            Read();
            return true;
        }

        private void Read()
        {
            FileInfo data = new FileInfo(phone.ArchivePath);
            memory.Total = phone.StorageSize;
            memory.Used = data.Exists ? data.Length : 0;
            memory.Available = Math.Max(0, memory.Total - memory.Used);
        }
    }
}
