/*
 * Runs the online licence check through the shared AntiPiracyMgr and acts on its results from the
 * host form. CheckAntiPiracy(pid) sends the account details and the server data cached in the app
 * config. The manager answers through its CheckPiracy event; OnCheckPiracy passes each answer via
 * owner.SafeInvoke to SafeCheckPiracy. A success writes fresh server data back to the config, and
 * a piracy verdict shows PiracyTipForm once and then ends the process. A failed check may log the
 * user out, offer up to three retries or end the process, and each step reports events to
 * GATracker.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using Syromex.AntiPiracy;
using static Syromex.AppFramework.Foundation.WAF;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using GALTENEX.UI.Configs;
using MsgBox = Syromex.DrFone.Common.MsgBox.MsgBox;

namespace ZALRELIN.UI.AntiPiracy
{
    internal class AntiPiracyHelper
    {
        /// <summary>
        /// Host form that owns every dialog shown here and routes manager callbacks through
        /// SafeInvoke.
        /// </summary>
        private GHostForm owner;
        public static AntiPiracyHelper Instace;
        private AntiPiracyMgr antiPiracyMgr;
        private bool hasShowWarningTip;
        /// <summary>
        /// Error code of the last failed check that was reported, starting at 0; a repeat of the
        /// same code is not reported again.
        /// </summary>
        private uint antiPiracyErrorCode;
        private string appKey;
        private string appSecret;

        /// <summary>
        /// Fixed to Partner in the constructor and passed unchanged to every online check.
        /// </summary>
        private AccountType accountType;
        /// <summary>
        /// Set by the first CollectPiracy call, so only one error report is sent per instance.
        /// </summary>
        private bool hasCollectPiracy;

        /// <summary>
        /// Stored by CheckAntiPiracy(pid) and reused by the retry overload and the check-result
        /// event.
        /// </summary>
        private string pid;
        private string email;
        private string uid;
        /// <summary>
        /// Counts the retries the user has accepted; once it reaches 3, the next network failure
        /// ends the process.
        /// </summary>
        private int tryCount;
        static AntiPiracyHelper()
        {
        }

        /// <summary>
        /// Disposes the shared manager; a failure during disposal is only written to the trace.
        /// </summary>
        public void Free()
        {
            try
            {
                if (antiPiracyMgr != null)
                {
                    antiPiracyMgr.Dispose();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("free antiPiracyMgr" + ex.Message);
            }
        }
        public AntiPiracyHelper(GHostForm owner)
        {
            this.owner = owner;
            appKey = "YOUR_APP_KEY";
            appSecret = "YOUR_APP_SECRET";
            this.accountType = AccountType.Partner;
            antiPiracyMgr = AntiPiracyMgr.Instance;
            antiPiracyMgr.CheckPiracy += OnCheckPiracy;

            string argv1 = "{\"antiVer\":\"" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\"}";

            GATracker.Instance.TrackEvent("AntiPiracy", "Ws_AntiPiracyInit", argv1, 0);
        }
        /// <summary>
        /// 盗版情侣消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckPiracy(object sender, AntiPiracyEventArgs e)
        {
            // Passes the handler through the owner's SafeInvoke because SafeCheckPiracy opens
            // dialogs owned by that form.
            owner.SafeInvoke(new AntiPiracyCallback(SafeCheckPiracy), sender, e);
        }
        /// <summary>
        /// 处理盗版情侣消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SafeCheckPiracy(object sender, AntiPiracyEventArgs e)
        {
            // The error code is written in hex with a 0x prefix, for example 0xffffffec.
            Trace.WriteLine(string.Format("Check Priacy Result: {0} ErrorCode: {1} ", e.Result, "0x" + Convert.ToString(e.ErrorCode, 16)));
            Trace.Flush();
            // Reports a check event for every online check or success. The email is sent twice, as
            // both email and wsid.
            if (e.CheckOnline || e.Result == AntiPiracyResult.CstSuccess)
            {
                string email = LogonMember.Email;
                string argv1 = string.Format("\"email\":\"{0}\",\"pid\":\"{1}\",\"wsid\":\"{2}\",\"Msg\":\"{3}\",\"Code\":\"{4}\"", email, this.pid, email, e.Message, e.ErrorNumber);
                argv1 = "{" + argv1 + "}";
                GATracker.Instance.TrackEvent("AntiPiracy", "Ws_AntiPiracyCheck", argv1, 0);
            }
            switch (e.Result)
            {
                case AntiPiracyResult.CstSuccess:
                    Trace.WriteLine("Check piracy Success");
                    SaveServerKey(e);
                    break;
                // Handled only the first time, because hasShowWarningTip is set at once. The tip
                // form ends the process, so later code does not run.
                case AntiPiracyResult.CstIsPiracyUser:
                    if (!hasShowWarningTip)
                    {
                        GATracker.Instance.TrackEvent("piracy_popup", "Crack_Errocode", "0x" + Convert.ToString(e.ErrorCode, 16));
                        hasShowWarningTip = true;
                        GATracker.Instance.TrackEvent("piracy", "is_piracy_user", "1");
                        GATracker.Instance.TrackEvent("piracy_popup", "ShowCrack", "Erase");
                        try
                        {
                            // Sends the email with its @ replaced. An exception is swallowed so
                            // the warning flow still continues.
                            GATracker.Instance.TrackEvent("piracy_popup", "CrackUser_Email", string.IsNullOrEmpty(LogonMember.Email) ? LogonMember.Email : LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
                        }
                        catch (Exception)
                        {
                        }

                        // Codes from 0xFFFFFFEA upward are tagged "2" and all lower codes "1". For
                        // example, 0xFFFFFFEC gives "2" and 70002 gives "1".
                        if (e.ErrorCode >= 0xFFFFFFEA && e.ErrorCode <= 0xFFFFFFFF)
                        {
                            GATracker.Instance.TrackEvent("piracy", "priacy_user_info", "2");
                        }
                        else
                        {
                            GATracker.Instance.TrackEvent("piracy", "priacy_user_info", "1");
                        }
                        CollectPiracy(e);
                        ShowTipWarningForm();
                    }
                    break;
                case AntiPiracyResult.CstCheckOnline: //检查失败
                    Trace.WriteLine("Check piracy Failure");
                    // Only a code that differs from the last reported failure is sent. The same
                    // code on a retry is sent once.
                    if (antiPiracyErrorCode != e.ErrorCode)
                    {
                        GATracker.Instance.TrackEvent("piracy_popup", "Crack_Errocode", "0x" + Convert.ToString(e.ErrorCode, 16));
                        antiPiracyErrorCode = e.ErrorCode;

                        if (e.ErrorCode >= 0xFFFFFFEA && e.ErrorCode <= 0xFFFFFFFF)
                        {
                            GATracker.Instance.TrackEvent("piracy", "priacy_user_info", "2");
                        }
                        else
                        {
                            GATracker.Instance.TrackEvent("piracy", "priacy_user_info", "1");
                        }
                    }
                    // Runs on every failure, but CollectPiracy sends its report only the first
                    // time.
                    CollectPiracy(e);
                    // Codes 70001 to 70003 log out any signed-in member and show an authorization
                    // message. No retry and no process exit follow.
                    if (e.ErrorCode >= 70001 && e.ErrorCode <= 70003) //授权失效
                    {
                        if (LogonMember.HasLogon)
                        {
                            LogonMember.Logout();
                        }
                        MsgBox.Show(owner, new OkMessageForm(ML.GetText("INF_AuthoFailed", "Authorization exception. Log in again."), MessageBoxIcon.Information, ML.GetText("INF_Close", "Close")));
                    }
                    else if (e.ErrorCode < 50000 || e.ErrorCode >= 70000)
                    {
                        if (tryCount < 3)
                        {
                            tryCount++;
                            // Retry runs a new check with the stored pid; Cancel ends the process
                            // at once.
                            if (MsgBox.Show(owner, new OKCancelMessageForm(ML.GetText("INF_PiracyNetWorkDesc", "Network exception. Check your network and retry."), MessageBoxIcon.Information, ML.GetText("INF_Retry", "Retry"), ML.GetText("INF_Cancel", "Cancel"), true)) == DialogResult.OK)
                            {
                                CheckAntiPiracy();
                            }
                            else
                            {
                                Process.GetCurrentProcess().Kill();
                            }
                        }
                        else
                        {
                            // After three accepted retries, the fourth failure shows a closing
                            // message and then ends the process.
                            MsgBox.Show(owner, new OkMessageForm(ML.GetText("INF_CloseProgress"), MessageBoxIcon.Information, ML.GetText("INF_Close", "Close")));
                            Process.GetCurrentProcess().Kill();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Replaces the cached server data only when the new text, key and timestamp are non-empty
        /// and each of the three differs from its stored value, ignoring case. If any one matches,
        /// nothing is written. The key and hardware info are stored as Base64.
        /// </summary>
        private void SaveServerKey(AntiPiracyEventArgs e)
        {
            try
            {

                string configServerKey = ZalrelinConfig.AppConfig.SESystem.ServerKey;
                string configServerText = ZalrelinConfig.AppConfig.SESystem.ServerText;
                string configSaveTscp = ZalrelinConfig.AppConfig.SESystem.SaveTscp;
                string configSaveHwInfo = ZalrelinConfig.AppConfig.SESystem.SaveHwinfo;

                string serverText = e.ServerText;
                // Convert.ToBase64String throws on a null array. The catch below then logs the
                // error and the success event is not sent.
                string serverKey = Convert.ToBase64String(e.ServerKey);
                string saveTscp = e.SaveTscp.ToString();
                string saveHwInfo = Convert.ToBase64String(e.Hwinfo);

                if (!string.IsNullOrEmpty(e.ServerText)
                    && !string.IsNullOrEmpty(serverKey)
                    && !string.IsNullOrEmpty(saveTscp)
                    && !serverText.Equals(configServerText, StringComparison.InvariantCultureIgnoreCase)
                    && !serverKey.Equals(configServerKey, StringComparison.InvariantCultureIgnoreCase)
                    && !saveTscp.Equals(configSaveTscp, StringComparison.InvariantCultureIgnoreCase))
                {
                    ZalrelinConfig.AppConfig.SESystem.ServerKey = serverKey;
                    ZalrelinConfig.AppConfig.SESystem.ServerText = serverText;
                    ZalrelinConfig.AppConfig.SESystem.SaveTscp = saveTscp;

                    ZalrelinConfig.AppConfig.SESystem.SaveHwinfo = saveHwInfo;
                }

                // Reached whether or not the config was updated, marking this user as not pirated.
                GATracker.Instance.TrackEvent("piracy", "is_piracy_user", "0");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SaveServerKey failed" + ex.Message);
            }
        }

        /// <summary>
        /// Shows the piracy tip modally. When the user closes it, the close event is reported and
        /// the process is ended.
        /// </summary>
        private void ShowTipWarningForm()
        {
            using (var form = new PiracyTipForm())
            {
                form.ShowDialog(owner);
                GATracker.Instance.TrackEvent("piracy_popup", "piracy_popup_close", "");
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Does nothing unless email, pid, uid and the tracker's client signature are all
        /// non-empty. The pid is stored before this test, so a later retry can reuse it.
        /// </summary>
        public void CheckAntiPiracy(string pid)
        {
            this.pid = pid;
            Loger.WriteLine("email:" + email, LogLevel.Info);
            Loger.WriteLine("uid:" + uid, LogLevel.Info);
            Loger.WriteLine("clientsign: " + GATracker.Instance.ClientSign, LogLevel.Info);
            if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(pid) && !string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(GATracker.Instance.ClientSign))
            {
                string serverKey = ZalrelinConfig.AppConfig.SESystem.ServerKey;
                string serverText = ZalrelinConfig.AppConfig.SESystem.ServerText;
                string saveTscp = ZalrelinConfig.AppConfig.SESystem.SaveTscp;
                string saveHwInfo = ZalrelinConfig.AppConfig.SESystem.SaveHwinfo;

                // Empty arrays and a timestamp of 0 are the values sent when no cached server data
                // exists or it cannot be decoded.
                byte[] serverKeyBytes = new byte[0];
                byte[] saveHwInfoBytes = new byte[0];
                ulong saveTscpLong = 0;

                try
                {
                    // Decoding runs only when key, text and timestamp are all cached. A timestamp
                    // that does not parse stays 0.
                    if (!string.IsNullOrEmpty(serverKey) && !string.IsNullOrEmpty(serverText) && !string.IsNullOrEmpty(saveTscp))
                    {
                        serverKeyBytes = Convert.FromBase64String(serverKey);
                        ulong.TryParse(saveTscp, out saveTscpLong);

                        // Invalid Base64 throws here or in the key decode above, and the exception
                        // is swallowed. Whatever was already decoded is kept, so the key can be
                        // sent with empty hardware info.
                        saveHwInfoBytes = Convert.FromBase64String(saveHwInfo);
                    }
                }
                catch (Exception)
                {
                }

                // Sends the cached server text even when its key failed to decode. The result
                // comes back later through the CheckPiracy event.
                this.antiPiracyMgr.DoOnlineCheck(this.appKey, this.appSecret, this.accountType, this.email, this.pid, this.uid, GATracker.Instance.ClientSign, serverText, serverKeyBytes, saveTscpLong, saveHwInfoBytes);
                Trace.WriteLine("ClientSign Value=" + GATracker.Instance.ClientSign);
            }
        }

        /// <summary>
        /// Retry path from the network-error dialog. It needs pid, email and uid, and the public
        /// overload then also needs the client signature.
        /// </summary>
        private void CheckAntiPiracy()
        {
            if (!string.IsNullOrEmpty(this.pid) && !string.IsNullOrEmpty(this.email) && !string.IsNullOrEmpty(this.uid))
            {
                CheckAntiPiracy(this.pid);
            }
        }
        /// <summary>
        /// Creates a timestamped folder under the app data temp directory on every call. Only the
        /// first call builds and sends the error report.
        /// </summary>
        private void CollectPiracy(AntiPiracyEventArgs e)
        {
            string dir = Path.Combine(Path.Combine(BaseConfig.MyAppDataPath, "temp"), DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            if (!hasCollectPiracy)
            {
                hasCollectPiracy = true;

                string errorCode = string.Empty;
                try
                {

                    // 0xFFFFFFEA and 0xFFFFFFEC report CRC values and tick counts. 0xFFFFFFFF
                    // reports checksums and the module file name. Any other code reports only the
                    // code, hardware address and parameter, all in hex.
                    if (e.ErrorCode == 0XFFFFFFEC || e.ErrorCode == 0xFFFFFFFF || e.ErrorCode == 0xFFFFFFEA)
                    {
                        if (e.ErrorCode == 0xFFFFFFEA)
                        {
                            errorCode = string.Format("ErrorCode:{0}_Erase:{1}_param:{2}_CRC32_a:{3}_CrcTickCount_a:{4}_NewCRC32:{5}_NewCrcTickCount:{6}", "0x" + Convert.ToString(e.ErrorCode, 16), PhysicalAddress, Convert.ToString(e.Param, 16), Convert.ToString(e.Crc32_a, 16), e.CrcTickCount_a.ToString("x"), Convert.ToString(e.NewCrc32, 16), e.NewCrcTickCount.ToString("x"));
                        }
                        else if (e.ErrorCode == 0xFFFFFFEC)
                        {
                            errorCode = string.Format("ErrorCode:{0}_Erase:{1}_param:{2}_CRC32_a:{3}_CrcTickCount_a:{4}_NewCRC32:{5}_NewCrcTickCount:{6}", "0x" + Convert.ToString(e.ErrorCode, 16), PhysicalAddress, Convert.ToString(e.Param, 16), Convert.ToString(e.Crc32_a, 16), e.CrcTickCount_a.ToString("x"), Convert.ToString(e.NewCrc32, 16), e.NewCrcTickCount.ToString("x"));
                        }
                        else
                        {
                            errorCode = string.Format("ErrorCode:{0}_Erase:{1}_param:{2}_file_checksum:{3}_memory_checksum:{4}_file_name:{5}", "0x" + Convert.ToString(e.ErrorCode, 16), PhysicalAddress, Convert.ToString(e.Param, 16), Convert.ToString(e.FileCheckSum, 16), Convert.ToString(e.FileCheckSum, 16), Path.GetFileName(e.ModelName));
                            Trace.WriteLine("Check File Error" + e.ModelName);
                        }
                    }
                    else
                    {
                        errorCode = string.Format("ErrorCode:{0}_Erase:{1}_param:{2}", "0x" + Convert.ToString(e.ErrorCode, 16), PhysicalAddress, Convert.ToString(e.Param, 16));
                    }
                    Trace.WriteLine("arg1 = " + errorCode);
                    GATracker.Instance.TrackEvent("piracy_errorcode", "0x" + Convert.ToString(e.ErrorCode, 16), errorCode);
                }
                catch (Exception ex)
                {
                    // Any failure while building or sending the report is only traced.
                    // hasCollectPiracy stays set, so the report is not tried again.
                    Trace.WriteLine("Start process failed" + ex.Message);
                }
            }

        }

        /// <summary>
        /// Overwrites process.txt in the given folder with the ASCII title, then each running
        /// process name with ".exe" and a newline. It also reports the names joined by underscores.
        /// </summary>
        private void WriteProcessInfomation(string dir, string title)
        {
            string fileName = Path.Combine(dir, "process.txt");
            using (FileStream steam = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                byte[] contents = System.Text.Encoding.ASCII.GetBytes(title);
                if (contents.Length > 0)
                {
                    steam.Write(contents, 0, contents.Length);
                }
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                System.Text.StringBuilder builderShortName = new System.Text.StringBuilder();
                foreach (Process p in Process.GetProcesses())
                {
                    builder.Append(p.ProcessName + ".exe");
                    builderShortName.Append(p.ProcessName + "_");
                    builder.Append("\n");
                }
                GATracker.Instance.TrackEvent("piracy_errorcode", "ProcessList", builderShortName.ToString());
                byte[] versions = System.Text.Encoding.ASCII.GetBytes(builder.ToString());
                if (versions.Length > 0)
                {
                    steam.Write(versions, 0, versions.Length);
                }
                steam.Flush();
            }
        }
        /// <summary>
        /// Returns the first network interface with a non-empty physical address. If none is found
        /// or enumeration throws, it returns a new random GUID, so that value changes on every
        /// read.
        /// </summary>
        private string PhysicalAddress
        {
            get
            {
                try
                {
                    foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (n.GetPhysicalAddress() != null && !string.IsNullOrEmpty(n.GetPhysicalAddress().ToString()))
                        {
                            return n.GetPhysicalAddress().ToString();
                        }
                    }
                }
                catch (Exception)
                {
                }
                return Guid.NewGuid().ToString();
            }
        }
    }
}
