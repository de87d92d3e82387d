/*
 * Shows one of two modal device notices in a wizard control beside a status image. One page is a
 * connection notice whose title and text depend on isIOS7 (trust prompt or screen lock). The other
 * asks the user to turn off Find my iPhone and offers an FAQ link. ShowDialog and
 * ShowUnlockAfterReboot first close any form held in the static instance field and then register
 * the new one; ShowFindiPhoneDialog leaves that field alone. However the form closes,
 * OnFormClosing turns the isClickOk flag into the result: OK only after a Try Again button was
 * clicked, otherwise Cancel.
 */
using System;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX.UI.Utils;
using ZALRELIN.Device.Management;
using System.Drawing;
using Syromex.DrFone.Common;

namespace GALTENEX.UI.MessageBoxes
{
    public class ConnectingMsgForm : GHostForm
    {
        private enum ShowPageType
        {
            FindiPhonePage,
            Connect
        }

        private bool isIOS7;
        private bool isClickOk;
        /// <summary>
        /// This is the form CloseUnlockForm dismisses; it is assigned just before the modal loop
        /// starts so other code can close the dialog while it is showing.
        /// </summary>
        private static ConnectingMsgForm instance;

        private System.ComponentModel.IContainer components = null;
        private WUL.Ctrls.GImage imgIcon;
        private WUL.Ctrls.GLabel lbTitle;
        private WUL.Ctrls.GLabel lbContent;
        private WUL.Ctrls.GButton btnTryAgain;
        private WUL.Ctrls.GWizardControl gWizardControl1;
        private WUL.Ctrls.GWizardPage FindiPhonePage;
        private WUL.Ctrls.GWizardPage connectPage;
        private WUL.Ctrls.GLinkLabel lkFAQ;
        private WUL.Ctrls.GLinkLabel lkCloseFindTip;
        private WUL.Ctrls.GButton btnTry;

        /// <summary>
        /// Called on its own only by ShowFindiPhoneDialog, which switches the wizard to
        /// FindiPhonePage itself and sets no window icon.
        /// </summary>
        private ConnectingMsgForm()
        {
            InitializeComponent();
        }

        public ConnectingMsgForm(bool isIOS7)
            : this()
        {
            // The designer activates FindiPhonePage, so the connection page has to be selected
            // explicitly here.
            gWizardControl1.ActivePage = connectPage;
            this.Icon = base.GetAppIcon();
            this.isIOS7 = isIOS7;
            InitControls(isIOS7);
        }

        public static DialogResult ShowDialog(IWin32Window owner, bool isIOS7, bool btnIsOK)
        {
            // Any previously tracked form is closed first, so the static field then refers only to
            // the form created next.
            CloseUnlockForm();
            using (ConnectingMsgForm frm = new ConnectingMsgForm(isIOS7))
            {
                instance = frm;
                frm.StartPosition = CommonNewUtil.HasParentForm(owner);
              
                if (btnIsOK)
                {
                    // btnIsOK only changes the button label; clicking it still yields OK through
                    // isClickOk.
                    frm.btnTryAgain.Text = MainConstant.OkStr;
                }
                return frm.ShowDialog(owner);
            }
        }

        public static DialogResult ShowUnlockAfterReboot(IWin32Window owner)
        {
            CloseUnlockForm();
            using (ConnectingMsgForm frm = new ConnectingMsgForm(false))
            {
                instance = frm;
                frm.StartPosition = CommonNewUtil.HasParentForm(owner);
                // Without a close box the Escape handler below does nothing either, leaving the
                // button or CloseUnlockForm to dismiss this dialog.
                frm.CloseBox = false;
                return frm.ShowDialog(owner);
            }
        }

        public static void CloseUnlockForm()
        {
            try
            {
                if (instance != null)
                {
                    instance.Hide();
                    // Hide comes before Close, and the field is then cleared so a second call does
                    // nothing; any exception is swallowed.
                    instance.Close();

                    instance = null;

                }
            }
            catch { }
        }

        public static DialogResult ShowFindiPhoneDialog(IWin32Window owner)
        {
            using (ConnectingMsgForm frm = new ConnectingMsgForm())
            {
                frm.gWizardControl1.ActivePage = frm.FindiPhonePage;

                frm.lkCloseFindTip.Text = MainConstant.CloseFindMyDevStr;
                frm.StartPosition = CommonNewUtil.HasParentForm(owner);
                frm.imgIcon.SkinName = "DeviceStateImgs";
                frm.btnTry.Text = MainConstant.TryAgainStr;
                return frm.ShowDialog(owner);
            }
        }

        private void InitControls(bool isIOS7)
        {
            btnTryAgain.Text = MainConstant.TryAgainStr;
            if (isIOS7)
            {
                imgIcon.SkinName = "DeviceStateImgs(1)";
                this.Text = MainConstant.iOS7TrustStr;
                lbTitle.Text = MainConstant.iOS7TrustStr;
                lbContent.Text = MainConstant.iOS7TrustContentStr;
            }
            else
            {
                imgIcon.SkinName = "DeviceStateImgs(2)";
                this.Text = MainConstant.ScreenLockStr;
                lbTitle.Text = MainConstant.ScreenLockStr;
                lbContent.Text = MainConstant.ScreenLockConentStr;
            }
        }

        private void btnTryAgain_Click(object sender, EventArgs e)
        {
            isClickOk = true;
            this.Close();
        }

        private void ConnectingMsgForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape is honoured only while the close box is shown, which keeps the mode set
                // by ShowUnlockAfterReboot closable by button only.
                if (CloseBox)
                {
                    this.Close();
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // This runs after the base handler on every close path, so it replaces any result set
            // elsewhere with the isClickOk choice.
            this.DialogResult = isClickOk ? DialogResult.OK : DialogResult.Cancel;
        }

        private void lkFAQ_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonNewUtil.OpenURL(UrlType.FindMyDevFAQ, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnTry on the Find my iPhone page shares btnTryAgain_Click, so both pages report OK the
        /// same way. KeyPreview sends Escape to the form's KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgIcon = new WUL.Ctrls.GImage();
            this.lbTitle = new WUL.Ctrls.GLabel();
            this.lbContent = new WUL.Ctrls.GLabel();
            this.btnTryAgain = new WUL.Ctrls.GButton();
            this.gWizardControl1 = new WUL.Ctrls.GWizardControl();
            this.connectPage = new WUL.Ctrls.GWizardPage();
            this.FindiPhonePage = new WUL.Ctrls.GWizardPage();
            this.lkFAQ = new WUL.Ctrls.GLinkLabel();
            this.lkCloseFindTip = new WUL.Ctrls.GLinkLabel();
            this.btnTry = new WUL.Ctrls.GButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gWizardControl1)).BeginInit();
            this.gWizardControl1.SuspendLayout();
            this.connectPage.SuspendLayout();
            this.FindiPhonePage.SuspendLayout();
            this.SuspendLayout();

            this.imgIcon.Location = new System.Drawing.Point(21, 25);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new System.Drawing.Size(180, 190);
            this.imgIcon.SkinName = "DeviceStateImgs";

            this.lbTitle.AutoHeight = true;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbTitle.Location = new System.Drawing.Point(3, 17);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(261, 17);
            this.lbTitle.Text = "信任授权";

            this.lbContent.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.lbContent.Location = new System.Drawing.Point(6, 47);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(292, 99);
            this.lbContent.Text = "Please select 'Trust' on your device before continuing with SafeEraser;Connection to device failed. Reconnect your device and try again. ";

            this.btnTryAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTryAgain.AutoSize = true;
            this.btnTryAgain.Location = new System.Drawing.Point(208, 173);
            this.btnTryAgain.MinimumSize = new System.Drawing.Size(90, 32);
            this.btnTryAgain.Name = "btnTryAgain";
            this.btnTryAgain.Size = new System.Drawing.Size(90, 32);
            this.btnTryAgain.Text = "Try Again";
            this.btnTryAgain.Click += new System.EventHandler(this.btnTryAgain_Click);

            this.gWizardControl1.ActivePage = this.FindiPhonePage;
            this.gWizardControl1.Location = new System.Drawing.Point(220, 10);
            this.gWizardControl1.Name = "gWizardControl1";
            this.gWizardControl1.Pages.Add(this.connectPage);
            this.gWizardControl1.Pages.Add(this.FindiPhonePage);
            this.gWizardControl1.Size = new System.Drawing.Size(301, 220);
            this.gWizardControl1.TabStop = true;

            this.connectPage.GControls.Add(this.lbTitle);
            this.connectPage.GControls.Add(this.lbContent);
            this.connectPage.GControls.Add(this.btnTryAgain);
            this.connectPage.Location = new System.Drawing.Point(0, 0);
            this.connectPage.Name = "connectPage";
            this.connectPage.Size = new System.Drawing.Size(301, 220);
            this.connectPage.TabStop = false;

            this.FindiPhonePage.GControls.Add(this.lkFAQ);
            this.FindiPhonePage.GControls.Add(this.lkCloseFindTip);
            this.FindiPhonePage.GControls.Add(this.btnTry);
            this.FindiPhonePage.Location = new System.Drawing.Point(0, 0);
            this.FindiPhonePage.Name = "FindiPhonePage";
            this.FindiPhonePage.Size = new System.Drawing.Size(301, 220);
            this.FindiPhonePage.TabStop = false;

            this.lkFAQ.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkFAQ.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.Location = new System.Drawing.Point(3, 113);
            this.lkFAQ.Name = "lkFAQ";
            this.lkFAQ.Size = new System.Drawing.Size(295, 35);
            this.lkFAQ.TabStop = true;
            this.lkFAQ.Text = "How do I turn off \"Find my iPhone\"?";
            this.lkFAQ.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkFAQ_LinkClicked);

            this.lkCloseFindTip.ActiveLinkColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.lkCloseFindTip.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lkCloseFindTip.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkCloseFindTip.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkCloseFindTip.LinkColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.lkCloseFindTip.Location = new System.Drawing.Point(3, 23);
            this.lkCloseFindTip.Name = "lkCloseFindTip";
            this.lkCloseFindTip.Size = new System.Drawing.Size(298, 84);
            this.lkCloseFindTip.TabStop = true;
            this.lkCloseFindTip.Text = "Please disable the 'Find my iPhone' function to ensure data is erased successfully.\r\n";
            this.lkCloseFindTip.VisitedLinkColor = System.Drawing.Color.FromArgb(88, 88, 88);

            this.btnTry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTry.AutoSize = true;
            this.btnTry.Location = new System.Drawing.Point(208, 173);
            this.btnTry.MinimumSize = new System.Drawing.Size(90, 32);
            this.btnTry.Name = "btnTry";
            this.btnTry.Size = new System.Drawing.Size(90, 32);
            this.btnTry.Text = "Try Again";
            this.btnTry.Click += new System.EventHandler(this.btnTryAgain_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(543, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.imgIcon);
            this.GControls.Add(this.gWizardControl1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectingMsgForm";
            this.ShowInTaskbar = false;
            this.SkinName = "SkinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectingMsgForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gWizardControl1)).EndInit();
            this.gWizardControl1.ResumeLayout(false);
            this.connectPage.ResumeLayout(false);
            this.connectPage.PerformLayout();
            this.FindiPhonePage.ResumeLayout(false);
            this.FindiPhonePage.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
