/*
 * Confirms an erase of a connected iOS device. The page title and the purchase kind depend on the
 * function passed to the constructor. The user picks a wipe level in a popup of radio buttons and
 * must type "000000" before starting. Each radio change updates the level field and the link text
 * through SetLevelStr, and SelectedLevel exposes that level to callers. Pressing start checks the
 * typed text, records tracking events, checks purchase status for the kind chosen in OnLoad, then
 * raises NextBtnClick. Clicks on most areas of the page close the level popup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX.UI.Main;
using Syromex.AppFramework.Foundation;
using Syromex.DrFone.Common.GATracker;
using GALTENEX.UI.Utils;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOSErase
{
    [ToolboxItem(false)]
    public partial class EraseConfirmPage : GUserControl
    {
        /// <summary>
        /// 清除标准
        /// </summary>
        WipeLevel level = WipeLevel.Medium;

        /// <summary>
        /// 首页选择的功能
        /// </summary>
        private FunctionType function;

        /// <summary>
        /// 单次购买类型
        /// </summary>
        private WAFBuyFromKind wafKind;
        /// <summary>
        /// 构造函数
        /// </summary>
        public EraseConfirmPage(FunctionType function)
        {
            InitializeComponent();
            this.function = function;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // wafKind is set only here, so btnStart_Click relies on OnLoad having run. A function
            // outside these three cases keeps the designer title and the default wafKind.
            switch (function)
            {
                case FunctionType.iOSFullWipe:
                    lbEraseConfirmTitle.Text = MainConstant.FullWipeBtnText;
                    this.wafKind = WAFBuyFromKind.iOSEraseAll;
                    break;
                case FunctionType.PartWipe:
                    lbEraseConfirmTitle.Text = MainConstant.PartWipeBtnText;
                    this.wafKind = WAFBuyFromKind.EraseDeleted;
                    break;
                case FunctionType.PrivacyWipe:
                    lbEraseConfirmTitle.Text = MainConstant.PrivacyCleanBtnText;
                    this.wafKind = WAFBuyFromKind.ErasePrivate;
                    break;
            }
            SetLevelStr();
            editInput.Focus();

            // Other functions shift both panels right. For example, pnlLeft is 540 wide, so its
            // Right becomes 580 and pnlRight starts at 620, ending at 1070, the page width.
            if (function != FunctionType.iOSFullWipe)
            {
                pnlLeft.Left = 40;
                pnlRight.Left = pnlLeft.Right + 40;
            }
        }

        /// <summary>
        /// 设置标准
        /// </summary>
        private void SetLevelStr()
        {
            String levelStr = string.Empty;
            switch (level)
            {
                case WipeLevel.High:
                    levelStr = MainConstant.HighLevelStr;
                    break;
                case WipeLevel.Medium:
                    levelStr = MainConstant.MediumLevelStr;
                    break;
                case WipeLevel.Low:
                    levelStr = MainConstant.LowLevelStr;
                    break;
            }
            // Called on load and after every radio change, so the link always names the current
            // level.
            lkEraseLevel.Text = String.Format(MainConstant.SecurityLevelWithLinkStr, levelStr);
        }

        private void lkEraseLevel_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press on the link toggles the popup, so a second press closes it.
            pnlLevelContent.Visible = !pnlLevelContent.Visible;
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // The designer wires this handler to the page, both side panels, the image and the
            // labels. Clicks outside the link and the popup close the popup.
            if (sender != lkEraseLevel && sender != pnlLevelContent)
            {
                pnlLevelContent.Visible = false;
            }
        }

        private void radioBtn_CheckedChanged(object sender, EventArgs e)
        {
            GRadioButton rdBtn = sender as GRadioButton;
            // The Checked test skips the event raised by the button being unchecked, so one switch
            // updates the level only once.
            if (rdBtn != null && rdBtn.Checked)
            {
                // The designer sets these tags: "3" is High, "2" is Medium and "1" is Low. Any
                // other tag keeps the current level but still refreshes the text.
                switch (rdBtn.Tag.ToString())
                {
                    case "3":
                        level = WipeLevel.High;
                        break;
                    case "2":
                        level = WipeLevel.Medium;
                        break;
                    case "1":
                        level = WipeLevel.Low;
                        break;
                }
                SetLevelStr();
            }
        }

        /// <summary>
        /// 获取选定的级别
        /// </summary>
        public WipeLevel SelectedLevel
        {
            get
            {
                return level;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The text must match exactly. On a mismatch the edit turns red and its text is
            // selected so the next keystroke replaces it, and editInput_TextChanged then restores
            // the normal skin.
            if (editInput.Text != "000000")
            {
                editInput.SkinName = "RedEdit";
                editInput.SelectAll();
                editInput.Focus();
                return;
            }

            // Tracking runs before the purchase check, so it records the press even when that
            // check fails. PartWipe sends no events here.
            if (wafKind == WAFBuyFromKind.iOSEraseAll)
            {
                GATracker.Instance.TrackEvent("Do_Erase", "Erase_FulliOSProcess", "InputOK");
                GATracker.Instance.WSTrackEvent("Erase_IOS_Data_Process", "Erase_Now", string.Empty);
            }
            else if (wafKind == WAFBuyFromKind.ErasePrivate)
            {
                GATracker.Instance.TrackEvent("Do_Erase", "Erase_PrivateiOSProcess", "InputOK");
                GATracker.Instance.WSTrackEvent("Erase_iOSPrivate_data_Process", "EraseNow", string.Empty);
            }

            // The check uses the serial number of MainForm.CurrentDevice, so a device must be
            // connected.
            if (!WafUtils.CheckPurchaseStatus(wafKind, true, MainForm.CurrentDevice.Connection.DeviceInfo.PSN))
            {
                return;
            }

            if (WAF.LogonMember != null)
            {
                // A null or empty email is sent unchanged. Otherwise "@" is replaced before
                // sending.
                GATracker.Instance.TrackEvent("user_genuine_behavior", WafUtils.IOSEraserPackageName, string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email : WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
            }

            if (this.NextBtnClick != null)
            {
                NextBtnClick(sender, e);
            }
            // The input is cleared after the handlers run, so returning to this page needs the
            // code typed again.
            editInput.Text = string.Empty;
        }

        /// <summary>
        /// 下一步按钮点击事件
        /// </summary>
        public event EventHandler NextBtnClick;
        /// <summary>
        /// 返回按钮点击事件
        /// </summary>
        public event EventHandler BackBtnClick
        {
            // Subscribers attach directly to btnBack.Click, so they receive btnBack as sender.
            add { btnBack.Click += value; }
            remove { btnBack.Click -= value; }
        }

        private void editInput_TextChanged(object sender, EventArgs e)
        {
            if (editInput.SkinName != "Edit")
            {
                editInput.SkinName = "Edit";
            }
        }

        private void lblLowLevelInfo_SizeChanged(object sender, EventArgs e)
        {
            // All three info labels share this handler, but the height follows the last label.
            // With designer values, bottom 226 + padding 44 + 25 gives 295.
            pnlLevelContent.Height = lblLowLevelInfo.Bottom + pnlLevelContent.Padding.Bottom + 25;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            pnlLevelContent.Visible = false;
        }
    }
}
