/*
 * Renames a file on an Android device by running the shell rename command over an ADB transport
 * connection.
 */
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    internal class ADBRenameFileTask : ADBTransportTask
    {
        #region Fields

        private string oldName;
        private string newName;

        #endregion

        #region Constructors

        public ADBRenameFileTask(string deviceSn, string oldName, string newName, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.oldName = oldName;
            this.newName = newName;
        }

        #endregion

        #region Methods

        protected override bool OnWork(object workUserState)
        {
            // The target keeps the old file's directory and takes only newName's file name:
            // /sdcard/a/x.txt with /tmp/y.txt gives /sdcard/a/y.txt.
            var newname = System.IO.UnixPath.Combine(System.IO.UnixPath.GetDirectoryName(this.oldName), System.IO.UnixPath.GetFileName(this.newName));
            var path1 = ADBTransportTask.ShellPathEscape(newname);
            var path2 = ADBTransportTask.ShellPathEscape(this.oldName);
            // Both paths are shell-escaped, and the old path comes first.
            return Rename(string.Format("shell:rename {0} {1}", path2, path1));
        }

        private bool Rename(string cmd)
        {
            bool bRet = false;

            if (this.transport.Connect())
            {
                if (this.transport.SendRequest(cmd))
                {
                    // The result is ReadAndDump's return value; the command's output lines only
                    // reach OnNewOutputLine.
                    bRet = this.transport.ReadAndDump(new NewLineHandler(this.OnNewOutputLine));
                }

                this.transport.Close();
            }

            return bRet;
        }
        #endregion
    }
}
