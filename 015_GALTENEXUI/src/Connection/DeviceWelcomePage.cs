/*
 * Shows the add-device guidance page with connection instructions and a link for devices that are
 * not detected. On load, the tip title and steps are set from ML.GetText, each call given a key
 * and a default text. A click on the link is passed on as FAQButtonClick with the link's own
 * sender and arguments, so the owner decides what help to show.
 */
using System;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// 添加设备页面
    /// </summary>
    [ToolboxItem(false)]
    public class DeviceWelcomePage : GUserControl
    {
        public DeviceWelcomePage()
        {
            InitializeComponent();
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbConnectGuideTitle.Text = ML.GetText("TGS_Connect_Guide_Title", "提示：");
            lbConnectGuideDes.Text = ML.GetText("TGS_Connect_Guide", "1. 连接设备，请打开设备锁屏. \n 2. 请确认 USB 连接正常");
        }


        private void lkNoDetected_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            // A click does nothing when no handler is subscribed.
            if (FAQButtonClick != null)
            {
                FAQButtonClick(sender, e);
            }
        }

        public event EventHandler FAQButtonClick;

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
            this.lbWelcomeTitle = new WUL.Ctrls.GLabel();
            this.lbConnectGuide = new WUL.Ctrls.GLabel();
            this.lkNoDetected = new WUL.Ctrls.GLinkLabel();
            this.imgDevice = new WUL.Ctrls.GImage();
            this.pnlCommon = new WUL.Ctrls.GPanel();
            this.imgInformation = new WUL.Ctrls.GImage();
            this.lbConnectGuideDes = new WUL.Ctrls.GLabel();
            this.lbConnectGuideTitle = new WUL.Ctrls.GLabel();
            this.gPanel1 = new WUL.Ctrls.GPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            this.pnlCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgInformation)).BeginInit();
            this.gPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbWelcomeTitle
            // 
            this.lbWelcomeTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbWelcomeTitle.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbWelcomeTitle.Location = new System.Drawing.Point(0, 0);
            this.lbWelcomeTitle.Name = "lbWelcomeTitle";
            this.lbWelcomeTitle.Size = new System.Drawing.Size(480, 50);
            this.lbWelcomeTitle.Text = "Please Connect your device to Pc";
            // 
            // lbConnectGuide
            // 
            this.lbConnectGuide.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbConnectGuide.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbConnectGuide.Location = new System.Drawing.Point(0, 62);
            this.lbConnectGuide.Name = "lbConnectGuide";
            this.lbConnectGuide.Size = new System.Drawing.Size(480, 66);
            this.lbConnectGuide.Text = "Please connect your device to PC using a USB cable.During the process, do not start any other phone management software.";
            // 
            // lkNoDetected
            // 
            this.lkNoDetected.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkNoDetected.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkNoDetected.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkNoDetected.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkNoDetected.Location = new System.Drawing.Point(25, 123);
            this.lkNoDetected.Name = "lkNoDetected";
            this.lkNoDetected.Size = new System.Drawing.Size(452, 42);
            this.lkNoDetected.TabStop = true;
            this.lkNoDetected.Text = "Was your device not detected?";
            this.lkNoDetected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkNoDetected.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkNoDetected.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkNoDetected_LinkClicked);
            // 
            // imgDevice
            // 
            this.imgDevice.Location = new System.Drawing.Point(100, 91);
            this.imgDevice.Name = "imgDevice";
            this.imgDevice.Size = new System.Drawing.Size(250, 535);
            this.imgDevice.SkinName = "RightPhoneImg";
            // 
            // pnlCommon
            // 
            this.pnlCommon.GControls.Add(this.lbWelcomeTitle);
            this.pnlCommon.GControls.Add(this.lbConnectGuide);
            this.pnlCommon.GControls.Add(this.lkNoDetected);
            this.pnlCommon.GControls.Add(this.imgInformation);
            this.pnlCommon.GControls.Add(this.lbConnectGuideDes);
            this.pnlCommon.GControls.Add(this.lbConnectGuideTitle);
            this.pnlCommon.Location = new System.Drawing.Point(100, 192);
            this.pnlCommon.Name = "pnlCommon";
            this.pnlCommon.Size = new System.Drawing.Size(480, 296);
            // 
            // imgInformation
            // 
            this.imgInformation.Location = new System.Drawing.Point(2, 134);
            this.imgInformation.Name = "imgInformation";
            this.imgInformation.Size = new System.Drawing.Size(20, 20);
            this.imgInformation.SkinName = "SmallQuestionIcon";
            // 
            // lbConnectGuideDes
            // 
            this.lbConnectGuideDes.AutoEllipsis = true;
            this.lbConnectGuideDes.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbConnectGuideDes.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbConnectGuideDes.Location = new System.Drawing.Point(0, 210);
            this.lbConnectGuideDes.Name = "lbConnectGuideDes";
            this.lbConnectGuideDes.Size = new System.Drawing.Size(478, 71);
            this.lbConnectGuideDes.TabIndex = 35;
            this.lbConnectGuideDes.Text = "1. 连接设备，请打开设备锁屏;\r\n2. 请确认 USB 连接正常.";
            // 
            // lbConnectGuideTitle
            // 
            this.lbConnectGuideTitle.AutoHeight = true;
            this.lbConnectGuideTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbConnectGuideTitle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbConnectGuideTitle.Location = new System.Drawing.Point(0, 188);
            this.lbConnectGuideTitle.Name = "lbConnectGuideTitle";
            this.lbConnectGuideTitle.Size = new System.Drawing.Size(473, 17);
            this.lbConnectGuideTitle.TabIndex = 34;
            this.lbConnectGuideTitle.Text = "提示：";
            this.lbConnectGuideTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gPanel1
            // 
            this.gPanel1.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.gPanel1.GControls.Add(this.imgDevice);
            this.gPanel1.Location = new System.Drawing.Point(680, 0);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(450, 626);
            // 
            // DeviceWelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.pnlCommon);
            this.GControls.Add(this.gPanel1);
            this.Name = "DeviceWelcomePage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            this.pnlCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgInformation)).EndInit();
            this.gPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel lbWelcomeTitle;
        private WUL.Ctrls.GLabel lbConnectGuide;
        private WUL.Ctrls.GLinkLabel lkNoDetected;
        private WUL.Ctrls.GImage imgDevice;
        private WUL.Ctrls.GPanel pnlCommon;
        private WUL.Ctrls.GImage imgInformation;
        private WUL.Ctrls.GPanel gPanel1;
        private WUL.Ctrls.GLabel lbConnectGuideDes;
        private WUL.Ctrls.GLabel lbConnectGuideTitle;
        #endregion
    }
}
