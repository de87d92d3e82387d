/*
 * Shows a modal notice that the device's backups are password-encrypted, with Try Again and Cancel
 * buttons and a link to an FAQ page. ShowBackupEncryptForm builds the dialog and shows it. The
 * constructor records the newest instance in a static field so that CloseForm can close it from
 * other code. While the form is loaded it listens to ConnectionHub.ConnectionRemoved, so
 * unplugging the matching device closes it with Cancel. The subscription is added in OnLoad and
 * removed in OnFormClosing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX.UI.Utils;
using Syromex.DrFone.Common;
using WUL.Common.Configuration;

namespace GALTENEX.UI.MessageBoxes
{
    public class BackupEncryptForm : GHostForm
    {
        /// <summary>
        /// Every constructor call overwrites this, so if two forms exist only the newer one can be
        /// reached through CloseForm.
        /// </summary>
        private static BackupEncryptForm Instance;
        private string deviceUDID = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private WUL.Ctrls.GLabel labMessage;
        private WUL.Ctrls.GButton btnYes;
        private WUL.Ctrls.GLinkLabel lkFAQ;
        private WUL.Ctrls.GImage imgIcon;
        private WUL.Ctrls.GButton btnCancel;

        public BackupEncryptForm(string deviceUDID)
        {
            InitializeComponent();

            this.Icon = GetAppIcon();
            // This is the default result, so closing by Escape or from the title bar reports
            // Cancel unless btnYes_Click has already set OK.
            this.DialogResult = DialogResult.Cancel;
            this.deviceUDID = deviceUDID;

            Instance = this;
        }

        public static void CloseForm()
        {
            try
            {
                if (Instance != null && !Instance.IsDisposed)
                {
                    Instance.Hide();
                    Instance.Close();

                    Instance = null;
                }
            }
            catch { }
        }

        public static DialogResult ShowBackupEncryptForm(IWin32Window owner, string deviceUDID)
        {
            // Stays OK if building or showing the form throws, because the catch below only logs
            // the message.
            DialogResult result = DialogResult.OK;

            try
            {
                using (BackupEncryptForm pwForm = new BackupEncryptForm(deviceUDID))
                {
                    pwForm.StartPosition = FormStartPosition.CenterParent;
                    result = pwForm.ShowDialog(owner);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return result;
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);

            btnCancel.Text = MainConstant.CancelBtnStr;

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Removing the handler before adding it keeps a single subscription even if OnLoad
            // runs more than once.
            ZALRELIN.Device.Management.ConnectionHub.ConnectionRemoved -= new ZALRELIN.Device.DeviceConnectionChangedEventHandler(Instance_Connect);
            ZALRELIN.Device.Management.ConnectionHub.ConnectionRemoved +=new ZALRELIN.Device.DeviceConnectionChangedEventHandler(Instance_Connect);
        }

        void Instance_Connect(ZALRELIN.Device.IDeviceConnection connection)
        {
            // An empty deviceUDID turns off auto-close; otherwise the form closes only when the
            // removed connection's PSN matches the recorded device.
            if (!string.IsNullOrEmpty(deviceUDID) && connection.DeviceInfo.PSN == deviceUDID)
            {
                // The close is posted through SafeBeginInvoke instead of running inline on the
                // thread that raised the hub event.
                SafeBeginInvoke(delegate()
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                });
            }
        }

        private void lkFAQ_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonNewUtil.OpenURL(UrlType.BackupEncryptFAQ, true);
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }

            base.OnKeyUp(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            try
            {
                // Detaching matters because a static event keeps a reference to every subscriber;
                // any failure here is ignored.
                ZALRELIN.Device.Management.ConnectionHub.ConnectionRemoved -= new ZALRELIN.Device.DeviceConnectionChangedEventHandler(Instance_Connect);
            }
            catch { }

        }

        private void btnYes_SizeChanged(object sender, EventArgs e)
        {
            // Both buttons' SizeChanged events are wired here, so after either button autosizes,
            // Cancel sits 10 pixels left of Try Again. For example, Try Again at 406 with Cancel
            // 90 wide puts Cancel at 306.
            btnCancel.Left = btnYes.Left - btnCancel.Width - 10;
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
        /// KeyPreview is set here so the form's OnKeyUp sees Escape even while a button has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.labMessage = new WUL.Ctrls.GLabel();
            this.btnYes = new WUL.Ctrls.GButton();
            this.lkFAQ = new WUL.Ctrls.GLinkLabel();
            this.imgIcon = new WUL.Ctrls.GImage();
            this.btnCancel = new WUL.Ctrls.GButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
            this.SuspendLayout();

            this.labMessage.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labMessage.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labMessage.Location = new System.Drawing.Point(97, 42);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(399, 70);
            this.labMessage.TabIndex = 1;
            this.labMessage.Text = "Your backup files had been password-encrypted. Please remove your encryption from iTunes to ensure a successful backup. ";

            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYes.AutoSize = true;
            this.btnYes.BackColor = System.Drawing.Color.Transparent;
            this.btnYes.BackgroundSkin = "BlueButton";
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYes.Location = new System.Drawing.Point(406, 161);
            this.btnYes.MinimumSize = new System.Drawing.Size(90, 32);
            this.btnYes.Name = "btnYes";
            this.btnYes.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnYes.Size = new System.Drawing.Size(90, 32);
            this.btnYes.Text = "Try Again";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.btnYes.SizeChanged += new System.EventHandler(this.btnYes_SizeChanged);

            this.lkFAQ.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkFAQ.ForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.lkFAQ.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.Location = new System.Drawing.Point(97, 118);
            this.lkFAQ.Name = "lkFAQ";
            this.lkFAQ.Size = new System.Drawing.Size(399, 28);
            this.lkFAQ.TabStop = true;
            this.lkFAQ.Text = "How to remove your backup encryption?";
            this.lkFAQ.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkFAQ_LinkClicked);

            this.imgIcon.ErrorImage = null;
            this.imgIcon.InitialImage = null;
            this.imgIcon.Location = new System.Drawing.Point(37, 44);
            this.imgIcon.Margin = new System.Windows.Forms.Padding(0);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new System.Drawing.Size(36, 36);
            this.imgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgIcon.SkinName = "WarningMarkImage";

            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(297, 161);
            this.btnCancel.MinimumSize = new System.Drawing.Size(90, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.SizeChanged += new System.EventHandler(this.btnYes_SizeChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 225);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.imgIcon);
            this.GControls.Add(this.labMessage);
            this.GControls.Add(this.btnCancel);
            this.GControls.Add(this.btnYes);
            this.GControls.Add(this.lkFAQ);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupEncryptForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notice";
            ((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
