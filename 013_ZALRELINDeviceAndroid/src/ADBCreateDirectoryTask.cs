/*
 * Creates a directory on an Android device by running mkdir -p through an ADB shell request, after
 * escaping the path for the shell.
 */
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    internal class ADBCreateDirectoryTask : ADBTransportTask
    {
        #region Fields

        private string remotePath;
        private bool isdir;

        #endregion

        #region Constructors

        /// <summary>
        /// This overload sets isdir to false, and with that OnWork sends nothing and reports
        /// failure.
        /// </summary>
        public ADBCreateDirectoryTask(string deviceSn, string remotePath, SyncCompletedHandler completed, object userState)
            : this(deviceSn, remotePath, false, completed, userState)
        {
        }

        public ADBCreateDirectoryTask(string deviceSn, string remotePath, bool isdir, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.remotePath = remotePath;
            this.isdir = isdir;
        }

        #endregion

        #region Methods

        protected override bool OnWork(object workUserState)
        {
            return CreateRemoteDirectory(ADBTransportTask.ShellPathEscape(this.remotePath));
        }

        private bool CreateRemoteDirectory(string remotePath)
        {
            bool bRet = false;

            if (this.isdir)
            {
                // -p also creates missing parent directories and does not fail when the directory
                // already exists.
                bRet = CreateDirectory(string.Format("shell:mkdir -p {0}", remotePath));
            }
            else
            {
                return false;
            }

            return bRet;
        }

        private bool CreateDirectory(string cmd)
        {
            bool bRet = false;
            if (this.transport.Connect())
            {
                if (this.transport.SendRequest(cmd))
                {
                    // Shell output lines go to OnNewOutputLine; the result is whatever ReadAndDump
                    // returns, not a parse of that output.
                    bRet = this.transport.ReadAndDump(new NewLineHandler(this.OnNewOutputLine));
                }

                // Closes the connection whether or not the request was sent.
                this.transport.Close();
            }
            return bRet;
        }

        #endregion
    }
}
