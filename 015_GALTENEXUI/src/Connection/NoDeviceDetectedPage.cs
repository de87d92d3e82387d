/*
 * A page shown when a device is connected but not recognized, giving four troubleshooting tips as
 * image-and-caption pairs plus a Back button. InitializeComponent builds and places the controls.
 * OnLoad then sets the localized unlock caption and shows the guide panel. Back raises
 * BackBtnClick so the host can navigate away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.Connection
{
    [ToolboxItem(false)]
    public class NoDeviceDetectedPage : GUserControl
    {
        private System.ComponentModel.IContainer components;
        private WUL.Ctrls.GLabel lbNoDeviceTitle;
        private WUL.Ctrls.GButton btnBack;
        private WUL.Ctrls.GImage imgLine;
        private WUL.Ctrls.GPanel pnlRecoverGuide;
        private WUL.Ctrls.GImage gImage6;
        private WUL.Ctrls.GLabel lbUnlockIOS;
        private WUL.Ctrls.GImage gImage7;
        private WUL.Ctrls.GLabel lbCheckUsb;
        private WUL.Ctrls.GLabel lbRebootDevice;
        private WUL.Ctrls.GImage gImage8;
        private WUL.Ctrls.GLabel lbCheckiTunes;
        private WUL.Ctrls.GImage gImage5;
        public NoDeviceDetectedPage()
        {
            this.InitializeComponent();
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The English string is the fallback that ML.GetText takes for the key.
            this.lbUnlockIOS.Text = ML.GetText("TGS_Unlock_IOS", "Unlock the device screen and connect the device again.");
            this.lbCheckiTunes.Text = this.lbCheckiTunes.Text;
            this.lbCheckUsb.Text = this.lbCheckUsb.Text;
            this.lbRebootDevice.Text = this.lbRebootDevice.Text;
            this.pnlRecoverGuide.Visible = true;
        }
        /// <summary>
        /// Passes the button as sender, so subscribers receive the button rather than the page; it
        /// does nothing if no handler is attached.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if (this.BackBtnClick != null)
            {
                this.BackBtnClick(sender, e);
            }
        }
        public event EventHandler BackBtnClick;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The tip images are 226 px wide and start at x 0, 235, 470 and 705, so columns are 235 px
        /// apart; captions sit below them at y 378.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNoDeviceTitle = new WUL.Ctrls.GLabel();
            this.btnBack = new WUL.Ctrls.GButton();
            this.imgLine = new WUL.Ctrls.GImage();
            this.pnlRecoverGuide = new WUL.Ctrls.GPanel();
            this.gImage6 = new WUL.Ctrls.GImage();
            this.lbUnlockIOS = new WUL.Ctrls.GLabel();
            this.gImage7 = new WUL.Ctrls.GImage();
            this.lbCheckUsb = new WUL.Ctrls.GLabel();
            this.lbRebootDevice = new WUL.Ctrls.GLabel();
            this.gImage8 = new WUL.Ctrls.GImage();
            this.lbCheckiTunes = new WUL.Ctrls.GLabel();
            this.gImage5 = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).BeginInit();
            this.pnlRecoverGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).BeginInit();
            this.SuspendLayout();
            this.lbNoDeviceTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbNoDeviceTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbNoDeviceTitle.Location = new System.Drawing.Point(98, 26);
            this.lbNoDeviceTitle.Name = "lbNoDeviceTitle";
            this.lbNoDeviceTitle.Size = new System.Drawing.Size(688, 30);
            this.lbNoDeviceTitle.Text = "Device has connected but unrecognized，you can check as below：";
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.btnBack.Location = new System.Drawing.Point(950, 565);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 32);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.imgLine.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.imgLine.Location = new System.Drawing.Point(100, 56);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new System.Drawing.Size(930, 1);
            this.imgLine.TabIndex = 1;
            this.pnlRecoverGuide.GControls.Add(this.gImage6);
            this.pnlRecoverGuide.GControls.Add(this.lbUnlockIOS);
            this.pnlRecoverGuide.GControls.Add(this.gImage7);
            this.pnlRecoverGuide.GControls.Add(this.lbCheckUsb);
            this.pnlRecoverGuide.GControls.Add(this.lbRebootDevice);
            this.pnlRecoverGuide.GControls.Add(this.gImage8);
            this.pnlRecoverGuide.GControls.Add(this.lbCheckiTunes);
            this.pnlRecoverGuide.GControls.Add(this.gImage5);
            this.pnlRecoverGuide.Location = new System.Drawing.Point(100, 110);
            this.pnlRecoverGuide.Name = "pnlRecoverGuide";
            this.pnlRecoverGuide.Size = new System.Drawing.Size(930, 449);
            this.pnlRecoverGuide.TabIndex = 3;
            this.gImage6.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.gImage6.Location = new System.Drawing.Point(0, 0);
            this.gImage6.Name = "gImage6";
            this.gImage6.Size = new System.Drawing.Size(226, 347);
            this.gImage6.SkinName = "ConnectDevErrorImgs(4)";
            this.lbUnlockIOS.AutoEllipsis = true;
            this.lbUnlockIOS.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUnlockIOS.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbUnlockIOS.Location = new System.Drawing.Point(13, 378);
            this.lbUnlockIOS.Name = "lbUnlockIOS";
            this.lbUnlockIOS.Size = new System.Drawing.Size(200, 70);
            this.lbUnlockIOS.Text = "Unlock the device screen and connect the device again.";
            this.lbUnlockIOS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.gImage7.BackColor = System.Drawing.Color.Transparent;
            this.gImage7.Location = new System.Drawing.Point(235, 0);
            this.gImage7.Name = "gImage7";
            this.gImage7.Size = new System.Drawing.Size(226, 347);
            this.gImage7.SkinName = "ConnectDevErrorImgs(0)";
            this.lbCheckUsb.AutoEllipsis = true;
            this.lbCheckUsb.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheckUsb.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbCheckUsb.Location = new System.Drawing.Point(249, 378);
            this.lbCheckUsb.Name = "lbCheckUsb";
            this.lbCheckUsb.Size = new System.Drawing.Size(200, 70);
            this.lbCheckUsb.Text = "check usb connection";
            this.lbCheckUsb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbRebootDevice.AutoEllipsis = true;
            this.lbRebootDevice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbRebootDevice.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbRebootDevice.Location = new System.Drawing.Point(484, 378);
            this.lbRebootDevice.Name = "lbRebootDevice";
            this.lbRebootDevice.Size = new System.Drawing.Size(200, 70);
            this.lbRebootDevice.Text = "Reboot the device and connect again";
            this.lbRebootDevice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.gImage8.BackColor = System.Drawing.Color.Transparent;
            this.gImage8.Location = new System.Drawing.Point(470, 0);
            this.gImage8.Name = "gImage8";
            this.gImage8.Size = new System.Drawing.Size(226, 347);
            this.gImage8.SkinName = "ConnectDevErrorImgs(1)";
            this.lbCheckiTunes.AutoEllipsis = true;
            this.lbCheckiTunes.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheckiTunes.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbCheckiTunes.Location = new System.Drawing.Point(718, 378);
            this.lbCheckiTunes.Name = "lbCheckiTunes";
            this.lbCheckiTunes.Size = new System.Drawing.Size(200, 70);
            this.lbCheckiTunes.TabIndex = 1;
            this.lbCheckiTunes.Text = "For ios device，confirm that itunes can connect. If not ,re-install itunes";
            this.lbCheckiTunes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.gImage5.BackColor = System.Drawing.Color.Transparent;
            this.gImage5.Location = new System.Drawing.Point(705, 0);
            this.gImage5.Name = "gImage5";
            this.gImage5.Size = new System.Drawing.Size(226, 347);
            this.gImage5.SkinName = "ConnectDevErrorImgs(2)";
            this.gImage5.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GControls.Add(this.lbNoDeviceTitle);
            this.GControls.Add(this.btnBack);
            this.GControls.Add(this.imgLine);
            this.GControls.Add(this.pnlRecoverGuide);
            this.Name = "NoDeviceDetectedPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).EndInit();
            this.pnlRecoverGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
