using System.Collections.Generic;
using System.Text;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// Lists a folder on the device (LIST): the result is the list of its entries, "." and ".."
    /// among them, as the device gives them.
    /// </summary>
    internal class ADBListDirTask : ADBFileSyncTask
    {
        private string path;

        public ADBListDirTask(string deviceSn, string path, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.path = path;
        }

        protected override bool OnWork(object workUserState)
        {
            bool bRet = false;
            if (Request())
            {
                var list = new List<ADBFileListNode>();
                if (SendRequest(ID_LIST, path))
                {
                    syncdent dent;
                    while (CanContinue && transport.readx(out dent))
                    {
                        if (dent.id != ID_DENT)
                        {
                            bRet = dent.id == ID_DONE;
                            break;
                        }
                        byte[] name = new byte[BitUtils.LEToHost(dent.namelen)];
                        if (transport.FixSizeReceive(name, 0, name.Length) != name.Length)
                        {
                            break;
                        }
                        list.Add(new ADBFileListNode
                        {
                            Name = Encoding.UTF8.GetString(name),
                            Mode = (int)BitUtils.LEToHost(dent.mode),
                            Length = BitUtils.LEToHost(dent.size),
                            Time = System.DateTimeUtils.DateTimeFromEpoch(BitUtils.LEToHost(dent.time)),
                        });
                    }
                }
                UserResult = list;
                SyncQuit();
                CloseTransport();
            }
            return bRet;
        }
    }
}
