/*
 * Hosts the Android full erase flow in a two-page wizard: a ready page with a start button, and an
 * erase page. Each start click builds a new AndroidFullWipePage, places it on the erase page and
 * switches to it. The listener given to the constructor is passed on to every erase page it
 * creates. When the erase page reports back, the listener state is turned off, and the wizard
 * returns to the ready page only while a device is still online.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.Android.FullErase
{
    [ToolboxItem(false)]
    public class AndroidStartPage : GUserControl
    {
        /// <summary>
        /// Holds the erase page currently placed on erasePage, or null before the first start; it
        /// is replaced on every start click.
        /// </summary>
        private AndroidFullWipePage erasingPage;

        public AndroidStartPage(Utils.IMainLisener listener)
        {
            InitializeComponent();
            this.listener = listener;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbAndroidFullWipeTitle.Text = Utils.MainConstant.FullWipeBtnText;
            lbAndroidFullWipeIntroduce.Text = Utils.MainConstant.FullWipeDescri;
            btnAndroidStart.Text = Utils.MainConstant.StartBtnStr;
            // Loading always begins on the ready page, whatever page was active before.
            mainWizardControl.ActivePage = readyPage;
        }
        /// <summary>
        /// Lets the owner switch back to the ready page from outside.
        /// </summary>
        public void Ready()
        {
            mainWizardControl.ActivePage = readyPage;
        }
        #region [Events]

        private void btnAndroidStart_Click(object sender, EventArgs e)
        {
            Syromex.DrFone.Common.GATracker.GATracker.Instance.TrackEvent("Do_Erase", "EraseAndroid_ChooseType", "EraseAll");
            Syromex.DrFone.Common.GATracker.GATracker.Instance.TrackEvent("Do_Erase", "Erase_AndroidProcess", "ClickErase");
            Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Erase_Android_Data_Process", "Click_Start", string.Empty);
            // The old page is removed, unsubscribed and disposed first. This keeps only one erase
            // page hosted and stops a discarded page from calling erasingPage_BackClick.
            if (this.erasingPage != null)
            {
                this.erasePage.GControls.Remove(erasingPage);
                this.erasingPage.BackClick -= new EventHandler(erasingPage_BackClick);
                this.erasingPage.Dispose();
                this.erasingPage = null;

            }
            this.erasingPage = new AndroidFullWipePage(listener);
            this.erasingPage.BackClick += new EventHandler(erasingPage_BackClick);
            this.erasePage.GControls.Add(erasingPage);
            this.erasingPage.Location = new System.Drawing.Point(0, 0);
            this.mainWizardControl.ActivePage = erasePage;
        }

        /// <summary>
        /// ChangeListenerState(false) runs on every back click. The view switches only if a device
        /// exists and is online; otherwise erasePage stays active.
        /// </summary>
        private void erasingPage_BackClick(object sender, EventArgs e)
        {
            this.listener.ChangeListenerState(false);
            if (Main.MainForm.CurrentDevice != null && Main.MainForm.CurrentDevice.Connection.IsOnline)
            {
                this.mainWizardControl.ActivePage = readyPage;
            }
        }

        
        #endregion
        #region Designer
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Listener given to the constructor and handed to each AndroidFullWipePage.
        /// </summary>
        Utils.IMainLisener listener;
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private GPanel pnlRight;
        private GImage imgDevice;
        private GButton btnAndroidStart;
        private GLabel lbAndroidFullWipeTitle;
        private GLabel lbAndroidFullWipeIntroduce;
        private GPanel gPanel1;
        private GWizardControl mainWizardControl;
        private GWizardPage erasePage;
        private GWizardPage readyPage;
        
        
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRight = new GPanel();
            this.imgDevice = new GImage();
            this.gPanel1 = new GPanel();
            this.btnAndroidStart = new GButton();
            this.lbAndroidFullWipeTitle = new GLabel();
            this.lbAndroidFullWipeIntroduce = new GLabel();
            this.mainWizardControl = new GWizardControl();
            this.readyPage = new GWizardPage();
            this.erasePage = new GWizardPage();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            this.gPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainWizardControl)).BeginInit();

            this.mainWizardControl.SuspendLayout();
            this.readyPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pnlRight.GControls.Add(this.imgDevice);
            this.pnlRight.Location = new System.Drawing.Point(680, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(450, 625);
            this.pnlRight.TabIndex = 1;
            // 
            // imgDevice
            // 
            this.imgDevice.Location = new System.Drawing.Point(100, 90);
            this.imgDevice.Name = "imgDevice";
            this.imgDevice.Size = new System.Drawing.Size(250, 535);
            this.imgDevice.SkinName = "imgPhoneConnected";
            // 
            // gPanel1
            // 
            this.gPanel1.GControls.Add(this.btnAndroidStart);
            this.gPanel1.GControls.Add(this.lbAndroidFullWipeTitle);
            this.gPanel1.GControls.Add(this.lbAndroidFullWipeIntroduce);
            this.gPanel1.Location = new System.Drawing.Point(0, 0);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(680, 625);
            // 
            // btnAndroidStart
            // 
            this.btnAndroidStart.Location = new System.Drawing.Point(100, 344);
            this.btnAndroidStart.Name = "btnAndroidStart";
            this.btnAndroidStart.Size = new System.Drawing.Size(137, 32);
            this.btnAndroidStart.TabIndex = 1;
            this.btnAndroidStart.Tag = "6";
            this.btnAndroidStart.Text = "Start";
            this.btnAndroidStart.BackgroundSkin = "BlueButton";
            this.btnAndroidStart.Click += new System.EventHandler(this.btnAndroidStart_Click);
            // 
            // lbAndroidFullWipeTitle
            // 
            this.lbAndroidFullWipeTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.lbAndroidFullWipeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbAndroidFullWipeTitle.Location = new System.Drawing.Point(100, 212);
            this.lbAndroidFullWipeTitle.Name = "lbAndroidFullWipeTitle";
            this.lbAndroidFullWipeTitle.Size = new System.Drawing.Size(480, 55);
            this.lbAndroidFullWipeTitle.TabIndex = 2;
            this.lbAndroidFullWipeTitle.Text = "Erase All Data";
            // 
            // lbAndroidFullWipeIntroduce
            // 
            this.lbAndroidFullWipeIntroduce.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbAndroidFullWipeIntroduce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbAndroidFullWipeIntroduce.Location = new System.Drawing.Point(100, 273);
            this.lbAndroidFullWipeIntroduce.Name = "lbAndroidFullWipeIntroduce";
            this.lbAndroidFullWipeIntroduce.Size = new System.Drawing.Size(480, 55);
            this.lbAndroidFullWipeIntroduce.TabIndex = 3;
            this.lbAndroidFullWipeIntroduce.Text = "Erase all data permanently and make your device like a brand new one.";
            // 
            // mainWizardControl
            // 
            this.mainWizardControl.ActivePage = readyPage;
            this.mainWizardControl.Location = new System.Drawing.Point(0, 0);
            this.mainWizardControl.Name = "mainWizardControl";
            this.mainWizardControl.Pages.Add(this.readyPage);
            this.mainWizardControl.Pages.Add(this.erasePage);
            this.mainWizardControl.Size = new System.Drawing.Size(1130, 625);
            this.mainWizardControl.TabStop = true;
            // 
            // readyPage
            // 
            this.readyPage.GControls.Add(this.pnlRight);
            this.readyPage.GControls.Add(this.gPanel1);
            this.readyPage.Location = new System.Drawing.Point(0, 0);
            this.readyPage.Name = "readyPage";
            this.readyPage.Size = new System.Drawing.Size(1130, 625);
            this.readyPage.TabStop = false;
            // 
            // erasePage
            // 
            this.erasePage.Location = new System.Drawing.Point(0, 0);
            this.erasePage.Name = "erasePage";
            this.erasePage.Size = new System.Drawing.Size(1130, 625);
            this.erasePage.TabStop = false;
            // 
            // AndroidStartPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.mainWizardControl);
            this.Name = "AndroidStartPage";
            this.Size = new System.Drawing.Size(1130, 625);
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            this.gPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainWizardControl)).EndInit();
            this.mainWizardControl.ResumeLayout(false);
            this.readyPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
