using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// Checks whether a remote path exists by reading its mode over the sync protocol.
    /// </summary>
    internal class ADBCheckFileTask : ADBFileSyncTask
    {
        #region Fields

        private string path;

        #endregion

        #region Constructors

        public ADBCheckFileTask(string deviceSn, string path, SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.path = path;
        }

        #endregion

        protected override bool OnWork(object workUserState)
        {
            bool bRet = false;

            if (Request())
            {
                st_mode mode;
                // Result holds whether the path exists (its mode is 0 when it is not there). The
                // return value only says whether the check could run.
                this.UserResult = sync_readmode(path, out mode) && mode != 0;

                bRet = true;
                
                // QUIT is sent before the transport is closed, so the sync session ends cleanly.
                this.SyncQuit();
                this.CloseTransport();
            }


            return bRet;
        }
    }
}
