/*
 * Installs an APK on one Android device through the adb server, retries failed attempts, and falls
 * back to running the adb executable if none succeeds. Each attempt picks internal or SD storage
 * by free space and pushes the file under a new GUID name. It then runs the package manager
 * install on the device and deletes the pushed copy. OnWork drives up to four attempts by the flag
 * each one returns, and hands the job to ADBRawInstallTask when none reports success. ParseCmdArgs
 * turns command-line switches into the media, options and local path these tasks take.
 */
using System;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.Device;
using ZALRELIN.Device.Android;

namespace ZALRELIN.Device.Android
{
    internal class ADBInstallTask : AsyncReadLineTask
    {
        /// <summary>
        /// Staging folders on the device: the first is used for Memory, the second for SD. The
        /// pushed file name is appended directly, so both end in a slash.
        /// </summary>
        private const string DATA_DEST = "/data/local/tmp/";
        private const string SD_DEST = "/sdcard/tmp/";

        private string deviceSn;
        private IFileProvider source;
        private AndroidAppInstallMedia installMedia;
        private AndroidAppInstallOptions options;

        /// <summary>
        /// Set at the start of each attempt before the push; CheckInstallResult reads remoteFolder
        /// to empty the staging folder.
        /// </summary>
        private string remoteFolder;
        private string remotePath;

        /// <summary>
        /// The installMedia passed here is replaced by SelectInstallMedia at the start of every
        /// attempt, so it does not steer the push.
        /// </summary>
        public ADBInstallTask(string deviceSn, IFileProvider source, AndroidAppInstallMedia installMedia, AndroidAppInstallOptions options, SyncCompletedHandler completed, object userState)
            : base(completed, userState)
        {
            this.deviceSn = deviceSn;
            this.source = source;
            this.installMedia = installMedia;
            this.options = options;
        }

        /// <summary>
        /// Last resort used by OnWork: copies the source to a local temp file and runs the adb
        /// executable's own install.
        /// </summary>
        private bool ExecRawInstall()
        {
            return this.ExecuteTask( new ADBRawInstallTask(source, deviceSn) );
        }

        /// <summary>
        /// Demands free space of at least twice the source length, checking /data first, then
        /// /sdcard. For a source length of 40, a Free of 80 passes and 79 does not. If both checks
        /// fail or cannot run, Memory is still returned.
        /// </summary>
        private AndroidAppInstallMedia SelectInstallMedia()
        {
            ADBStorageInfoTask getStorageInfo = new ADBStorageInfoTask(deviceSn, "/data", null, null);
            if (this.ExecuteTask(getStorageInfo) && getStorageInfo.Free >= source.Length * 2)
            {
                return AndroidAppInstallMedia.Memory;
            }

            getStorageInfo = new ADBStorageInfoTask(deviceSn, "/sdcard", null, null);
            if (this.ExecuteTask(getStorageInfo) && getStorageInfo.Free >= source.Length * 2)
            {
                return AndroidAppInstallMedia.SD;
            }

            return AndroidAppInstallMedia.Memory;
        }

        /// <summary>
        /// Returns true when another attempt is worth making and false when the attempt should end
        /// as InstallFail; each reported case raises a step event first.
        /// </summary>
        private bool CheckInstallResult(AndroidAppInstallErrorCode ErrorCode)
        {
            bool Successed = false;
            AsyncTaskStepEventArgs args = null;
            switch(ErrorCode)
            {
                case AndroidAppInstallErrorCode.InstallCanceledByUser:
                    args = new AsyncTaskStepEventArgs(this, null, "InstallCanceledByUser", AndroidAppInstallStep.InstallCanceledByUser, null, TaskCompletedStatus.Successed);
                    base.OnStepChanged(args);
                    break;
                case AndroidAppInstallErrorCode.InsufficientStorage:
                    Successed = true;
                    // delete install apk
                    args = new AsyncTaskStepEventArgs(this, null, "InsufficientStorage", AndroidAppInstallStep.InsufficientStorage, null, TaskCompletedStatus.Successed);
                    base.OnStepChanged(args);
                    // Removes everything in the staging folder, not just this attempt's file, then
                    // waits three seconds so the retry starts with freed space.
                    this.ExecuteTask(new ADBCmdRequestTask(deviceSn, string.Format("shell rm -rf {0}*", remoteFolder), null, null));
                    this.Sleep(3000);
                    break;
                // Both codes report a Confirm step and return false, so OnWorkOnce yields
                // InstallFail and OnWork stops retrying; the three-second wait is skipped once the
                // task is cancelled.
                case AndroidAppInstallErrorCode.CanceledByUser:
                case AndroidAppInstallErrorCode.VerificationTimeout:
                    // loop until ok
                    args = new AsyncTaskStepEventArgs(this, null, "ConfirmInstall", AndroidAppInstallStep.Confirm, null, TaskCompletedStatus.Successed);
                    base.OnStepChanged(args);
                    if (!this.IsCancelled)
                    {
                        this.Sleep(3000);
                    }
                    break;
                // Any other code, including 0 for an unrecognised failure, counts as retryable.
                default:
                    Successed = true;
                    break;
            }
            return Successed;
        }

        /// <summary>
        /// One push-install-cleanup cycle. It returns CanTryMore when the push fails or the error
        /// is retryable, InstallFail when CheckInstallResult rejects the error, and Sucess
        /// otherwise.
        /// </summary>
        private InstallResultFlag OnWorkOnce(object workUserState)
        {
            // The "B" format wraps the GUID in braces, which gives every attempt a distinct remote
            // name.
            string fileName = Guid.NewGuid().ToString("B") + ".apk";
            installMedia = SelectInstallMedia();

            remoteFolder = (installMedia == AndroidAppInstallMedia.Memory ? DATA_DEST : SD_DEST);
            remotePath = System.IO.UnixPath.Combine(remoteFolder, fileName);

            // 2. push file
            ADBPushFileTask push = new ADBPushFileTask(deviceSn, source, remotePath, false, null, null);
            // A failed push is treated as transient and allows another attempt.
            if (!ExecuteTask(push, "Send", 0, 0.9))
            {
                return InstallResultFlag.CanTryMore;
            }

            // 3. install
            ADBShellInstallTask install = new ADBShellInstallTask(deviceSn, remotePath, installMedia, options, null, null);
            // The result is held while the pushed copy is deleted, so cleanup runs whether or not
            // the install succeeded.
            bool installSuccess = ExecuteTask(install, "Install", default(TaskStep), 0.1);

            // 4. delete install apk
            this.ExecuteTask(new ADBDeleteFileTask(deviceSn, remotePath, null, null));

            // A failed install is sorted by the error code the shell task parsed from the package
            // manager output.
            if (!installSuccess)
            {
                installSuccess = CheckInstallResult((AndroidAppInstallErrorCode)install.ErrorCode);
                if (!installSuccess)
                {
                    return InstallResultFlag.InstallFail;
                }
                else
                {
                    return InstallResultFlag.CanTryMore;
                }
            }
            else
            {
                return InstallResultFlag.Sucess;
            }
        }

        /// <summary>
        /// Runs OnWorkOnce at most four times, stopping at the first flag other than CanTryMore.
        /// Any final flag except Sucess sends the job to ExecRawInstall, whose result is returned.
        /// </summary>
        protected override bool OnWork(object workUserState)
        {
            int tryCount = 4;
            InstallResultFlag flag = InstallResultFlag.InstallFail;
            for (int i = 0; i < tryCount; ++i)
            {
                flag = OnWorkOnce(workUserState);
                if (flag != InstallResultFlag.CanTryMore)
                {
                    break;
                }
            }

            bool success = flag == InstallResultFlag.Sucess;
            if (!success)
            {
                return ExecRawInstall();
            }
            return success;
        }

        /// <summary>
        /// Sets defaults first, so switches that never appear leave Auto, None and an empty path.
        /// </summary>
        public static void ParseCmdArgs(string[] args, out string localPath, out AndroidAppInstallMedia installMedia, out AndroidAppInstallOptions options)
        {
            installMedia = AndroidAppInstallMedia.Auto;
            options = AndroidAppInstallOptions.None;
            localPath = string.Empty;
            // Starts at index 1, so args[0] is never read as a switch or a path.
            for (int i = 1; i < args.Length; ++i)
            {
                string arg = args[i];

                switch (arg.ToLower())
                {
                    // These switches are accepted and have no effect here.
                    case "-l":
                        break;
                    case "-t":
                        break;
                    case "-i":
                        break;
                    // -s and -f overwrite each other, so the last one given decides the media.
                    case "-s":
                        installMedia = AndroidAppInstallMedia.SD;
                        break;
                    case "-f":
                        installMedia = AndroidAppInstallMedia.Memory;
                        break;
                    case "-r":
                        options |= AndroidAppInstallOptions.Overwrite;
                        break;
                    case "-d":
                        options |= AndroidAppInstallOptions.AllowDowngrade;
                        break;
                    default:
                        // Strips one pair of surrounding quotes when the argument is longer than
                        // two characters. For example, "\"app.apk\"" becomes "app.apk" and sets
                        // localPath. A later .apk argument replaces an earlier one, and arguments
                        // with other endings are ignored.
                        if (arg.Length > 2 && arg[0] == '"' && arg[arg.Length - 1] == '"')
                        {
                            arg = arg.Substring(1, arg.Length - 2);
                        }
                        if (arg.EndsWith(".apk", StringComparison.OrdinalIgnoreCase))
                        {
                            localPath = arg;
                        }
                        break;
                }
            }
        }
    }
}
