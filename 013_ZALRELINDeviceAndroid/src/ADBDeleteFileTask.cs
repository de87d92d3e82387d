/*
 * Deletes a file or a directory tree on an Android device by sending rm through an ADB shell
 * request on its own transport connection.
 */
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    internal class ADBDeleteFileTask : ADBTransportTask
    {
        #region Fields

        private string remotePath;
        private bool isdir;

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults isdir to false, so rm -f is used, which does not remove directories.
        /// </summary>
        public ADBDeleteFileTask(string deviceSn, string remotePath, SyncCompletedHandler completed, object userState)
            : this(deviceSn, remotePath, false, completed, userState)
        {
        }

        public ADBDeleteFileTask(string deviceSn, string remotePath, bool isdir, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.remotePath = remotePath;
            this.isdir = isdir;
        }

        #endregion

        #region Methods

        protected override bool OnWork(object workUserState)
        {
            return DeleteRemoteFile(ADBTransportTask.ShellPathEscape(this.remotePath));
        }

        private bool DeleteRemoteFile(string remotePath)
        {
            bool bRet = false;

            if (this.isdir)
            {
                // -r removes the directory with all its contents; -f keeps a missing path or a
                // prompt from failing the command.
                bRet = Delete(string.Format("shell:rm -rf {0}", remotePath));
            }
            else
            {
                bRet = Delete(string.Format("shell:rm -f {0}", remotePath));
            }

            return bRet;
        }

        private bool Delete(string cmd)
        {
            bool bRet = false;
            if (this.transport.Connect())
            {
                if (this.transport.SendRequest(cmd))
                {
                    // Success is ReadAndDump's return value; output lines are handed to
                    // OnNewOutputLine, not checked here.
                    bRet = this.transport.ReadAndDump(new NewLineHandler(this.OnNewOutputLine));
                }

                // Runs after any send attempt, so the connection is released on both outcomes.
                this.transport.Close();
            }
            return bRet;
        }

        #endregion
    }
}
