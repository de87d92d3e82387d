using System;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Page form of SetupSleepForm, shown when the device must be replugged: it is sleeping or not
    /// well connected; tells how to reconnect it and keep its screen awake.
    /// </summary>
    [ToolboxItem(false)]
    public class SetupSleepMainPage : GUserControl
    {
        public SetupSleepMainPage()
        {
            InitializeComponent();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.labSleepTitle.Text = ML.GetText("INF_SleepTitle", "Oops! Your device is sleeping or not well connected. Here are some tips.");
            this.labTips.Text = ML.GetText("INF_SleepTips",
                "1. Unplug the device and connect it to this computer again with the USB cable.\n2. Unlock the screen and keep it on: in the device's settings, set the screen timeout (Auto-Lock) to the longest time or Never while it is connected.\n3. If it happens again, try another USB cable or USB port.");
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
            this.labSleepTitle = new WUL.Ctrls.GLabel();
            this.labTips = new WUL.Ctrls.GLabel();
            this.imgSleep = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgSleep)).BeginInit();
            this.SuspendLayout();
            // 
            // labSleepTitle
            // 
            this.labSleepTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labSleepTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labSleepTitle.Location = new System.Drawing.Point(100, 40);
            this.labSleepTitle.Name = "labSleepTitle";
            this.labSleepTitle.Size = new System.Drawing.Size(930, 43);
            this.labSleepTitle.Text = "Oops! Your device is sleeping or not well connected. Here are some tips.";
            this.labSleepTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labTips
            // 
            this.labTips.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labTips.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labTips.Location = new System.Drawing.Point(100, 95);
            this.labTips.Name = "labTips";
            this.labTips.Size = new System.Drawing.Size(930, 110);
            this.labTips.Text = "1. Unplug the device and connect it to this computer again with the USB cable.";
            // 
            // imgSleep
            // 
            this.imgSleep.Location = new System.Drawing.Point(315, 230);
            this.imgSleep.Name = "imgSleep";
            this.imgSleep.Size = new System.Drawing.Size(500, 200);
            this.imgSleep.SkinName = "AndroidSleepImg";
            // 
            // SetupSleepMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.labSleepTitle);
            this.GControls.Add(this.labTips);
            this.GControls.Add(this.imgSleep);
            this.Name = "SetupSleepMainPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgSleep)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel labSleepTitle;
        private WUL.Ctrls.GLabel labTips;
        private WUL.Ctrls.GImage imgSleep;
        #endregion
    }
}
