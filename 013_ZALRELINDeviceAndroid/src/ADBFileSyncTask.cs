using System;
using System.Runtime.InteropServices;
using System.Text;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// Base of the tasks that speak adb's file sync protocol with the device: after the "sync:"
    /// request every packet starts with a 4-byte id ("STAT", "LIST", "SEND", "RECV", "DATA",
    /// "DONE", "OKAY", "FAIL", "QUIT", "DENT") and a 4-byte little-endian length or argument.
    /// </summary>
    internal abstract class ADBFileSyncTask : ADBTransportTask
    {
        public static readonly int ID_STAT = MakeId("STAT");
        public static readonly int ID_LIST = MakeId("LIST");
        public static readonly int ID_SEND = MakeId("SEND");
        public static readonly int ID_RECV = MakeId("RECV");
        public static readonly int ID_DENT = MakeId("DENT");
        public static readonly int ID_DONE = MakeId("DONE");
        public static readonly int ID_DATA = MakeId("DATA");
        public static readonly int ID_OKAY = MakeId("OKAY");
        public static readonly int ID_FAIL = MakeId("FAIL");
        public static readonly int ID_QUIT = MakeId("QUIT");

        /// <summary>
        /// File type bits of a mode (octal 0170000 and its kinds).
        /// </summary>
        [Flags]
        internal enum st_mode : uint
        {
            S_IFDIR = 0x4000, // 0040000
            S_IFREG = 0x8000, // 0100000
        }

        /// <summary>
        /// A request: its id and the length of the path that follows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct syncreq
        {
            public int id;
            public int namelen;
        }

        /// <summary>
        /// The answer to STAT: mode, size and modification time (Unix seconds); all 0 when the path
        /// is not there.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct syncstat
        {
            public int id;
            public uint mode;
            public uint size;
            public uint time;
        }

        /// <summary>
        /// One entry of a LIST answer; its name of namelen bytes follows. DONE ends the list.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct syncdent
        {
            public int id;
            public uint mode;
            public uint size;
            public uint time;
            public int namelen;
        }

        /// <summary>
        /// A DATA packet's header (size bytes follow) or DONE (size: the file time, for SEND).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct syncdata
        {
            public int id;
            public int size;
        }

        /// <summary>
        /// OKAY, or FAIL followed by a message of msglen bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct syncstatus
        {
            public int id;
            public int msglen;
        }

        protected ADBFileSyncTask(string deviceSn, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
        }

        /// <summary>
        /// The id whose bytes, as a packet carries them, are the four letters.
        /// </summary>
        private static int MakeId(string id)
        {
            return BitConverter.ToInt32(Encoding.ASCII.GetBytes(id), 0);
        }

        /// <summary>
        /// Connects to the device and switches the connection to the sync service.
        /// </summary>
        protected bool Request()
        {
            if (transport.Connect(true, true))
            {
                if (transport.SendRequest("sync:") && transport.ReadResponse(false, true).Status == AdbResponseStatus.OKAY)
                {
                    return true;
                }
                transport.Close();
            }
            return false;
        }

        /// <summary>
        /// Sends a request with its path.
        /// </summary>
        protected bool SendRequest(int id, string path)
        {
            byte[] path_data = Encoding.UTF8.GetBytes(path);
            syncreq req;
            req.id = id;
            req.namelen = BitUtils.HostToLE(path_data.Length);
            return transport.writex(req) && transport.writex(path_data, 0, path_data.Length);
        }

        /// <summary>
        /// STAT of the path; false when no answer came.
        /// </summary>
        protected bool sync_readstat(string path, out syncstat stat)
        {
            stat = default(syncstat);
            return SendRequest(ID_STAT, path) && transport.readx(out stat) && stat.id == ID_STAT;
        }

        /// <summary>
        /// The path's mode (0 when it is not there); false when no answer came.
        /// </summary>
        protected bool sync_readmode(string path, out st_mode mode)
        {
            syncstat stat;
            bool result = sync_readstat(path, out stat);
            mode = (st_mode)BitUtils.LEToHost(stat.mode);
            return result;
        }

        /// <summary>
        /// Ends the sync session.
        /// </summary>
        protected void SyncQuit()
        {
            syncreq req;
            req.id = ID_QUIT;
            req.namelen = 0;
            transport.writex(req);
        }

        protected void CloseTransport()
        {
            transport.Close();
        }

        /// <summary>
        /// Reads "push [-a] LOCAL REMOTE" or "pull [-a] REMOTE [LOCAL]": src and dest in the
        /// command's order, sync when -a (keep the file time) is given, isDir when dest ends with
        /// a '/'. A pull without LOCAL goes to the remote file's name here.
        /// </summary>
        public static void parse_push_pull_args(string[] args, out string src, out string dest, out bool isPull, out bool isDir, out bool sync)
        {
            src = dest = null;
            isPull = args.Length > 0 && string.Equals(args[0], "pull", StringComparison.OrdinalIgnoreCase);
            sync = false;
            for (int i = 1; i < args.Length; i++)
            {
                string arg = args[i];
                if (arg.StartsWith("-", StringComparison.Ordinal))
                {
                    sync |= arg == "-a";
                }
                else if (src == null)
                {
                    src = arg;
                }
                else if (dest == null)
                {
                    dest = arg;
                }
            }
            if (isPull && dest == null && src != null)
            {
                dest = System.IO.UnixPath.GetFileName(src);
            }
            isDir = dest != null && (dest.EndsWith("/", StringComparison.Ordinal) || dest.EndsWith("\\", StringComparison.Ordinal));
        }
    }
}
