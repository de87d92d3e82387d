/*
 * Gates the eraser features behind license checks for the iOS or Android purchase ID and records
 * buy and usage events through GATracker. CheckPurchaseStatus runs the checks in order:
 * CheckWafAuth decides whether any usable license exists, CheckAuthExpired offers renewal when the
 * license has expired, and UpdateDeviceLimit uses GetDeivceLimit to apply per-device limits. When
 * no license is found, the requesting feature is stored in the static buyFromKind before the trial
 * form opens. BuyButtonClick, the form's buy handler, reads that value and then resets it.
 * ListenerStateChangedEventArgs carries a single suspended flag for listener state events.
 */
using System;
using System.Diagnostics;
using ZALRELIN.Device;
using Syromex.AppFramework.Trial;
using System.Windows.Forms;
using Syromex.AppFramework.Foundation;
using WUL.Ctrls;
using Syromex.Common.Register;
using WUL.Localization;
using Syromex.AppFramework.Services;
using SyroMex.PhoneDriver.Android;
using WsAntiPiracy;
using SyroMex.AuxServices.Enums;
using ZALRELIN.MacDevice;
using SyroMex.DrFoneBackpMac;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using GALTENEX.UI.Main;

namespace GALTENEX.UI.Utils
{
    public class ListenerStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ListenerStateChangedEventArgs class.
        /// </summary>
        /// <param name="isSuspended">if set to <c>true</c> [is suspended].</param>
        public ListenerStateChangedEventArgs(bool isSuspended)
        {
            // The private setter means Suspended can only be set here, so it cannot change after
            // construction.
            this.Suspended = isSuspended;
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ListenerStateChangedEventArgs"/> is suspended.
        /// </summary>
        /// <value><c>true</c> if suspended; otherwise, <c>false</c>.</value>
        public bool Suspended { get; private set; }

    }

    /// <summary>
    /// All members are static, so buyFromKind is the only state, and every caller in the process
    /// shares it.
    /// </summary>
    class WafUtils
    {

        /// <summary>
        /// WAF produce ID
        /// </summary>

        public static readonly string DrFonePackageName = "com.syromex.drfonemac";
        /// <summary>
        /// Unlike the other IDs this field is not readonly, so it can be reassigned at runtime;
        /// GetPurchaseID reads it again on each call.
        /// </summary>
        public static string IOSEraserPackageName = "com.syromex.drfonemac.ioseraser";
        public static readonly string AndroidDataErase = "com.syromex.drfonemac.androideraser";

        ///<summary>
        ///WAF product PID
        ///</summary>
        public static readonly int IOSEraserPID = 3357;
        /// <summary>
        /// CheckPurchaseStatus passes one of these PIDs to TrialHelper.ShowTrialForm, chosen by
        /// platform.
        /// </summary>
        public static readonly int AndroidEraserPID = 5185;

        /// <summary>
        /// CheckPurchaseStatus sets this value and BuyButtonClick reads it, resetting it to None
        /// only when the kind maps to a tracking label.
        /// </summary>
        private static WAFBuyFromKind buyFromKind = WAFBuyFromKind.None;

        /// <summary>
        /// Returns true for eFull, eExpired and eLimited. Any status is turned into NO_Authorize
        /// when GetLicense returns null, even if CheckAuth reported a license. Expired licenses
        /// pass here and are handled next by CheckAuthExpired.
        /// </summary>
        public static bool CheckWafAuth(bool isIOS)
        {
            AuthorizationStatus res = AuthorizationStatus.NO_Authorize;
            string purChaseID = GetPurchaseID(isIOS);

            res = Syromex.AppFramework.Foundation.WAF.CheckAuth(purChaseID);
            if (Syromex.AppFramework.Foundation.WAF.GetLicense(purChaseID) == null)
            {
                res = AuthorizationStatus.NO_Authorize;
            }
            if (res == AuthorizationStatus.eFull)
            {
                return true;
            }
            else if (res == AuthorizationStatus.eExpired)
            {
                return true;
            }

            //正版专卖授权
            return res== AuthorizationStatus.eLimited;
        }

        public static void DetectAntiPiracy(bool isIOS)
        {
        }

        private static string GetPurchaseID(bool isIOS)
        {
            // For example, isIOS true gives IOSEraserPackageName and false gives AndroidDataErase.
            return isIOS ? IOSEraserPackageName : AndroidDataErase;
        }

        /// <summary>
        /// Returns whether this device may be used and passes the license back through
        /// wafLicenseInfo. A permanent license returns true without a device check. Otherwise
        /// CheckAuth with the device ID must return eFull. For a limited license, the result of
        /// UpdateAuth for the device is returned instead.
        /// </summary>
        private static bool GetDeivceLimit(string deviceID, bool isIOS, ref WAFLicenseInfo wafLicenseInfo)
        {
            bool isUsed = true;

            try
            {
                string purchaseID = GetPurchaseID(isIOS);
                wafLicenseInfo = Syromex.AppFramework.Foundation.WAF.GetLicense(purchaseID);
                if (wafLicenseInfo != null && wafLicenseInfo.LicenseType == LicenseType.PERMANENT_LICENSE)
                {
                    return isUsed;
                }
                isUsed = Syromex.AppFramework.Foundation.WAF.CheckAuth(purchaseID, deviceID) == AuthorizationStatus.eFull;
                if (isUsed)
                {
                    wafLicenseInfo = Syromex.AppFramework.Foundation.WAF.GetLicense(purchaseID);
                    if (wafLicenseInfo.LicenseType == LicenseType.LIMITED_LICENSE)
                    {
                        bool result = Syromex.AppFramework.Foundation.WAF.UpdateAuth(purchaseID, deviceID);
                        // The license is read again after UpdateAuth so that the caller sees the
                        // updated license, including its UsableNumber.
                        wafLicenseInfo = Syromex.AppFramework.Foundation.WAF.GetLicense(purchaseID);
                        return result;
                    }
                }

                return isUsed;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("GetDeivceLimit" + ex.Message);
            }

            // Reached only when an exception was caught; wafLicenseInfo keeps whatever was last
            // assigned, which may be null.
            return false;
        }

        /// <summary>
        /// Returns false only when the status is eExpired, whether or not the user picks OK; OK
        /// also opens the order flow.
        /// </summary>
        private static bool CheckAuthExpired(bool isIOS)
        {
            string purchaseID = GetPurchaseID(isIOS);
            if (!String.IsNullOrEmpty(purchaseID) && Syromex.AppFramework.Foundation.WAF.CheckAuth(purchaseID) == AuthorizationStatus.eExpired)
            {
                string strhint = ML.GetText("INF_DateTimeOverLimit", "蛋儿，你购买的功能已过期，请续费后再使用！");
                DialogResult dialog = MsgBox.Show(Program.MainForm, strhint, MsgBoxType.OKCancel, MessageBoxIcon.Question);
                if (dialog == DialogResult.OK)
                {
                    OpenEraserOrderUrl(isIOS);
                }

                return false;
            }
            return true;
        }


        /// <summary>
        /// The order matters: with no license, the trial form is shown and false is returned; an
        /// expired license stops at the renewal prompt; only then is the device limit applied.
        /// </summary>
        public static bool CheckPurchaseStatus(WAFBuyFromKind kind, bool isIOS, string devicePsn)
        {
            if (!CheckWafAuth(isIOS))
            {
                // This must be set before the trial form opens, because the form's buy handler,
                // BuyButtonClick, reads it.
                buyFromKind = kind;
                GATracker.Instance.TrackEvent("Buy_Behaviour", "BuyModule_Trial", "Erase");
                TrialHelper.ShowTrialForm(Program.MainForm, isIOS ? IOSEraserPID : AndroidEraserPID,
                        new EventHandler(BuyButtonClick));
                return false;
            }
            
            if (!CheckAuthExpired(isIOS))
            {
                return false;
            }

            // An empty devicePsn makes this return true, so device limits are skipped.
            bool isSuccess = UpdateDeviceLimit(isIOS, devicePsn, Program.MainForm);

            DetectAntiPiracy(isIOS);

            return isSuccess;

        }

        /// <summary>
        /// Returns false on both paths. It leaves buyFromKind untouched, so BuyButtonClick uses
        /// whatever value is left from an earlier call.
        /// </summary>
        public static bool ShowWAFAuthorForm(int pid)
        {
            try
            {
                TrialHelper.ShowTrialForm(Program.MainForm,pid, new EventHandler(BuyButtonClick), null, null, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("ShowWAFAuathForm:" + ex.Message);
            }
            return false;
        }

        #region EventHandle
        /// <summary>
        /// The two checks are independent, so one completion can send both events.
        /// </summary>
        public static void OnCompletedHandler(object sender, SyncCompletedEventArgs e)
        {
            if (e.IsSuccessCompleted)
            {
                GATracker.Instance.TrackEvent("SuitUser_Info", "UseModule_FirstTime", "Erase");
            }
            if (e.ErrorCode == 1)
            {
                GATracker.Instance.TrackEvent("SuitUser_Info", "UseModule_All", "Erase");
            }
        }
        #endregion

        /// <summary>
        /// 购买
        /// </summary>
        private static void BuyButtonClick(object sender, EventArgs e)
        {
            GATracker.Instance.TrackEvent("Buy_Behaviour", "BuyModule_BuyNow", "Erase");

            try
            {
                string fromWhich = string.Empty;
                // None and any kind not listed leave fromWhich empty, and in that case only the
                // BuyModule_BuyNow event above is sent.
                switch (buyFromKind)
                {
                    case WAFBuyFromKind.AndroidEraseAll:
                        fromWhich = "AndroidErase";
                        break;
                    case WAFBuyFromKind.EraseDeleted:
                        fromWhich = "EraseDeleted";
                        break;
                    case WAFBuyFromKind.ErasePrivate:
                        fromWhich = "ErasePrivate";
                        break;
                    case WAFBuyFromKind.iOSEraseAll:
                        fromWhich = "EraseAll";
                        break;
                    case WAFBuyFromKind.iOSOptimizer:
                        fromWhich = "iOSOptimizer";
                        break;
                    case WAFBuyFromKind.PhotoCompress:
                        fromWhich = "PhotoCompress";
                        break;
                    case WAFBuyFromKind.PhotoExport:
                        fromWhich = "PhotoExport";
                        break;
                    case WAFBuyFromKind.LargeFile:
                        fromWhich = "LargeFile";
                        break;
                    case WAFBuyFromKind.AppUninstall:
                        fromWhich = "AppUninstall";
                        break;
                }


                if (!String.IsNullOrEmpty(fromWhich))
                {
                    GATracker.Instance.TrackEvent("Do_Erase", "Erase_BuyFrom", fromWhich);

                    // Only AndroidEraseAll uses the Android ID. Every other mapped kind, including
                    // PhotoCompress and LargeFile, uses the iOS ID.
                    if (buyFromKind == WAFBuyFromKind.AndroidEraseAll)
                    {
                        DrFoneConKit.BuyClickedFuctionID(AndroidDataErase);
                    }
                    else
                    {
                        DrFoneConKit.BuyClickedFuctionID(IOSEraserPackageName);
                    }

                    // Reset only on the mapped path, so a later click with no new
                    // CheckPurchaseStatus call records no source.
                    buyFromKind = WAFBuyFromKind.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置设备的个数限制，
        /// </summary>
        private static bool UpdateDeviceLimit(bool isIOS, string devicePsn, IWin32Window owner)
        {
            // A missing serial means there is nothing to count against the limit, so use is
            // allowed.
            if (String.IsNullOrEmpty(devicePsn))
            {
                Trace.WriteLine("<DR_Limit> curDevice psn is null");
                return true;
            }

            Trace.WriteLine(string.Format("<DR_Limit> curDevice psn is {0}", devicePsn));

            WAFLicenseInfo curLicense = null;

            bool canAuth = false;
            canAuth = GetDeivceLimit(devicePsn, isIOS, ref curLicense);
            // A null license, for example when GetDeivceLimit caught an exception before assigning
            // one, denies use.
            if (curLicense == null)
            {
                Trace.WriteLine("<DR_Limit> get curLicense is null");
                return false;
            }
            Trace.WriteLine("<DR_Limit> get curLicense type is " + (LicenseType)curLicense.LicenseType);

            // Permanent and premium licenses allow use even when canAuth is false.
            if (curLicense.LicenseType == LicenseType.PERMANENT_LICENSE || curLicense.LicenseType == LicenseType.PREMIUM_LICENSE)
            {
                Trace.WriteLine("<DR_Limit> get curLicense type is Unlimit or period");
                return true;
            }
            //如果为个数超限
            else if (curLicense.LicenseType == LicenseType.LIMITED_LICENSE)
            {
                Trace.WriteLine("<DR_Limit> get curLicense type is number limited");
                // A limited license that is not authorized for this device shows the limit message
                // with UsableNumber in place of {0}. It returns false whether the user contacts
                // support or cancels.
                if (canAuth == false)
                {
                    Trace.WriteLine("<DR_Limit> all devices is used");
                    string strCntMax = ML.GetText("INF_EraseLimitError", "It detects that you've erased {0} devices - the limit within a single registration code. To erase more devices, please contact us here.");
                    string strSupport = ML.GetText("INF_RecoveryErrorButtonHint", "Contact US");
                    string strText = string.Format(strCntMax, curLicense.UsableNumber);
                    DialogResult dialog = MsgBox.Show(owner, new OKCancelMessageForm(strText, MessageBoxIcon.Question, strSupport, "", true));
                    if (dialog == DialogResult.OK)
                    {
                        OpenEraserOrderUrl(isIOS);
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Any other license type denies use.
            return false;
        }

        private static void OpenEraserOrderUrl(bool isIOS)
        {
            // Uses the same BuyClickedFuctionID call as BuyButtonClick, with the purchase ID for
            // the platform.
            DrFoneConKit.BuyClickedFuctionID(GetPurchaseID(isIOS));
        }
    }
}
