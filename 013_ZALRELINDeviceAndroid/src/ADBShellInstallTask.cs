/*
 * Runs "pm install" on a device through an adb server connection switched to that device, then
 * interprets the output. OnWork decides which flags the device can accept from its API level,
 * fetched once per serial and kept in a shared cache. DoInstall builds the command, reads every
 * output line, and maps a failure line to ErrorCode and ErrorText. ADBInstallTask reads these to
 * decide whether to retry.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace ZALRELIN.Device.Android
{
    internal class ADBShellInstallTask : ADBTransportTask
    {
        private string remotePath;
        private AndroidAppInstallMedia installMedia;
        private AndroidAppInstallOptions options;

        public ADBShellInstallTask(string deviceSn, string remotePath, AndroidAppInstallMedia installMedia, AndroidAppInstallOptions options, SyncCompletedHandler completed, object userState)
            :base(deviceSn, completed, userState)
        {
            this.remotePath = remotePath;
            this.installMedia = installMedia;
            this.options = options;
        }

        /// <summary>
        /// Leaves both capability flags false when neither downgrade nor Auto or Memory media is
        /// requested, since the API level matters only for -d and -f.
        /// </summary>
        protected override bool OnWork(object workUserState)
        {
            bool success = false;
            bool canAllowDowngrade = false;
            bool supportInstallMemory = false;

            if ((options & AndroidAppInstallOptions.AllowDowngrade) == AndroidAppInstallOptions.AllowDowngrade ||
                      installMedia == AndroidAppInstallMedia.Auto || installMedia == AndroidAppInstallMedia.Memory)
            {

                int apiLevel;
                // The lock is held for the whole device query, so installs on different devices
                // wait for one another while a level is being fetched.
                lock (deviceVersions)
                {
                    // TryGetValue sets apiLevel to 0 on a miss, so a failed query leaves level 0
                    // and disables both -d and -f.
                    if (!deviceVersions.TryGetValue(DeviceSn, out apiLevel))
                    {
                        ADBGetShellPropTask getAPILevelTask = new ADBGetShellPropTask(transport.DeviceSn, "ro.build.version.sdk", null, null);
                        if (this.ExecuteTask(getAPILevelTask))
                        {
                            try
                            {
                                // If the property does not parse, Convert throws before the
                                // assignment, and nothing is cached, so the next install queries
                                // again.
                                apiLevel = Convert.ToInt32(getAPILevelTask.PropValue);
                                deviceVersions.Add(DeviceSn, apiLevel);
                            }
                            catch
                            { ; }
                        }
                    }
                }

                // For example, API 16 allows -f but not -d, API 17 allows both, and API 7 allows
                // neither.
                canAllowDowngrade = apiLevel >= 17;
                supportInstallMemory = apiLevel >= 8;
            }

            success = DoInstall(canAllowDowngrade, supportInstallMemory);
            return success;
        }

        /// <summary>
        /// Connects without a version check and switches to the device, so the request that follows
        /// is a shell service call on that device.
        /// </summary>
        private bool DoInstall(bool canAllowDowngrade, bool supportInstallMemory)
        {
            bool success = false;

            if (transport.Connect(false, true))
            {
                try
                {
                    OnStepChanged(0.1);

                    StringBuilder sb = new StringBuilder();
                    // For Overwrite plus AllowDowngrade on Auto media with API 19, the request
                    // becomes shell:pm install -r -d -f "<remotePath>".
                    sb.Append("shell:pm install");

                    if ((options & AndroidAppInstallOptions.Overwrite) == AndroidAppInstallOptions.Overwrite)
                    {
                        sb.Append(" -r");
                    }
                    if (canAllowDowngrade && (options & AndroidAppInstallOptions.AllowDowngrade) == AndroidAppInstallOptions.AllowDowngrade)
                    {
                        sb.Append(" -d");
                    }

                    // The -s flag is added without any API-level check.
                    switch (this.installMedia)
                    {
                        case AndroidAppInstallMedia.Auto:
                        case AndroidAppInstallMedia.Memory:
                            if (supportInstallMemory)
                            {
                                sb.Append(" -f");
                            }
                            break;
                        case AndroidAppInstallMedia.SD:
                            sb.Append(" -s");
                            break;
                    }

                    sb.AppendFormat(" \"{0}\"", remotePath);

                    if (transport.SendRequest(sb.ToString()))
                    {
                        OnStepChanged(0.1);
                        // The keyword test in ReadAndDump gives the default result, which stands
                        // if no output line matches below.
                        success = transport.ReadAndDump(OnNewOutputLine);

                        OnStepChanged(0.8);
                        StringBuilder errorText = new StringBuilder();

                        // Output is lowercased before splitting, so the later prefix tests see
                        // lowercase text.
                        string[] results = base.Output.ToLower().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string s in results)
                        {
                            // "Success", "\r\n"
                            if (s.StartsWith("success", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Returns at once; the finally block still closes the transport,
                                // and ErrorText keeps its previous value.
                                success = true;
                                return success;
                            }
                            else if (s.StartsWith("failure "))
                            {
                                // A line such as "failure [install_failed_insufficient_storage]"
                                // loses its brackets and any trailing carriage return here.
                                string error = s.Substring("failure ".Length).TrimStart( new char[] { '[' } );
                                string result = error.TrimEnd(new char[] { ']', '\r' });
                                // The readable message keeps its prefixes and swaps underscores
                                // for spaces; the code name is reduced separately below.
                                this.ErrorText = result.Replace('_', ' ');

                                // 去除没有意义的错误信息
                                if (!string.IsNullOrEmpty(result))
                                {
                                    // The order matters: "INSTALL_FAILED_" is tested before the
                                    // shorter "INSTALL_", which is a prefix of it. Comparisons
                                    // ignore case because the text was lowercased.
                                    if (result.StartsWith("INSTALL_FAILED_USER_RESTRICTED: ", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        result = result.Substring("INSTALL_FAILED_USER_RESTRICTED: ".Length);
                                    }
                                    if (result.StartsWith("INSTALL_PARSE_FAILED_", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        result = result.Substring("INSTALL_PARSE_FAILED_".Length);
                                    }
                                    if (result.StartsWith("INSTALL_FAILED_", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        result = result.Substring("INSTALL_FAILED_".Length);
                                    }
                                    if (result.StartsWith("INSTALL_", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        result = result.Substring("INSTALL_".Length);
                                    }

                                    result = result.Replace("_", "");
                                }
                                try
                                {
                                    // Tracing the earlier example:
                                    // "install_failed_insufficient_storage" loses
                                    // "INSTALL_FAILED_", underscores are removed, and
                                    // "insufficientstorage" parses case-insensitively to
                                    // InsufficientStorage.
                                    string tmp = result.Replace(" ", string.Empty).Replace(":", string.Empty);
                                    AndroidAppInstallErrorCode code = (AndroidAppInstallErrorCode)Enum.Parse(typeof(AndroidAppInstallErrorCode), tmp, true);
                                    ErrorCode = (int)code;
                                }
                                catch
                                {
                                    // A name with no matching enum member leaves ErrorCode 0,
                                    // which ADBInstallTask treats as retryable.
                                    ErrorCode = 0;
                                }
                                errorText.Append(this.ErrorText);
                                success = false;
                                break;
                            }
                            else if (s.StartsWith("failed to copy"))
                            {
                                // This output form is mapped directly to InsufficientStorage so
                                // the caller clears space and retries.
                                errorText.Append("Insufficient Storage");
                                ErrorCode = (int)AndroidAppInstallErrorCode.InsufficientStorage;
                                success = false;
                                break;
                            }
                        }
                        // Overwrites ErrorText with the collected text, which stays empty when no
                        // failure line was found.
                        ErrorText = errorText.ToString();
                    }
                }
                finally
                {
                    transport.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Shared by every instance and keyed by serial; access goes through the lock in OnWork.
        /// </summary>
        private static readonly Dictionary<string, int> deviceVersions = new Dictionary<string, int>();
    }
}
