using System;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Shown when an iOS device failed to connect: what to check, a link to get iTunes (its driver),
    /// and a Retry button that raises RetryConnect.
    /// </summary>
    [ToolboxItem(false)]
    public class IOSConnectFailedPage : GUserControl
    {
        /// <summary>
        /// Raised with the Retry button as sender.
        /// </summary>
        public event EventHandler RetryConnect;

        public IOSConnectFailedPage()
        {
            InitializeComponent();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = ML.GetText("INF_IOSConnectFailTitle", "Failed to connect your device");
            this.lbTips.Text = ML.GetText("INF_IOSConnectFailTips",
                "This may be caused by:\n1. A loose connection: unplug the device, then connect it again, or try another USB cable or port;\n2. The device is locked or did not trust this computer: unlock it and tap \"Trust\" when asked;\n3. iTunes (the Apple device driver) is missing or damaged: install it again.");
            this.lkiTunes.Text = ML.GetText("INF_IOSConnectFailiTunes", "Download iTunes");
            this.btnRetry.Text = MainConstant.RetryBtnStr;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            if (this.RetryConnect != null)
            {
                this.RetryConnect(sender, e);
            }
        }

        private void lkiTunes_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            CommonNewUtil.OpenURL(UrlType.AppleWebSite, true);
        }

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbTitle = new WUL.Ctrls.GLabel();
            this.imgFailed = new WUL.Ctrls.GImage();
            this.lbTips = new WUL.Ctrls.GLabel();
            this.lkiTunes = new WUL.Ctrls.GLinkLabel();
            this.btnRetry = new WUL.Ctrls.GButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgFailed)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbTitle.Location = new System.Drawing.Point(100, 40);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(930, 36);
            this.lbTitle.Text = "Failed to connect your device";
            // 
            // imgFailed
            // 
            this.imgFailed.Location = new System.Drawing.Point(780, 100);
            this.imgFailed.Name = "imgFailed";
            this.imgFailed.Size = new System.Drawing.Size(250, 400);
            this.imgFailed.SkinName = "ImgPhone(ConnectFail)";
            // 
            // lbTips
            // 
            this.lbTips.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbTips.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbTips.Location = new System.Drawing.Point(100, 100);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(640, 180);
            this.lbTips.Text = "This may be caused by:";
            // 
            // lkiTunes
            // 
            this.lkiTunes.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkiTunes.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkiTunes.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkiTunes.Location = new System.Drawing.Point(100, 290);
            this.lkiTunes.Name = "lkiTunes";
            this.lkiTunes.Size = new System.Drawing.Size(300, 24);
            this.lkiTunes.Text = "Download iTunes";
            this.lkiTunes.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkiTunes.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkiTunes_LinkClicked);
            // 
            // btnRetry
            // 
            this.btnRetry.BackgroundSkin = "BlueButton";
            this.btnRetry.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnRetry.Location = new System.Drawing.Point(970, 581);
            this.btnRetry.MinimumSize = new System.Drawing.Size(140, 32);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(140, 32);
            this.btnRetry.Text = "Retry";
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // IOSConnectFailedPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.imgFailed);
            this.GControls.Add(this.lbTips);
            this.GControls.Add(this.lkiTunes);
            this.GControls.Add(this.btnRetry);
            this.Name = "IOSConnectFailedPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgFailed)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel lbTitle;
        private WUL.Ctrls.GImage imgFailed;
        private WUL.Ctrls.GLabel lbTips;
        private WUL.Ctrls.GLinkLabel lkiTunes;
        private WUL.Ctrls.GButton btnRetry;
        #endregion
    }
}
