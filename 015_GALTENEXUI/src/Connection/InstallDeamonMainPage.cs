using System;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Shown when the helper service on the Android device is not running: guides the user to let
    /// the helper app install and start on the device, with the extra switches of its brand. The
    /// connection goes on by itself once the helper runs.
    /// </summary>
    [ToolboxItem(false)]
    public class InstallDeamonMainPage : GUserControl
    {
        private readonly string brand;
        private readonly string deviceName;

        /// <param name="vid">USB vendor id of the device; gives the brand when the manufacturer is empty</param>
        /// <param name="manufacturer">the device's manufacturer</param>
        public InstallDeamonMainPage(int vid, string manufacturer)
        {
            InitializeComponent();
            this.deviceName = string.IsNullOrEmpty(manufacturer) ? BrandOfVendor(vid) : manufacturer;
            this.brand = USBDebugMainPage.BrandOf(this.deviceName);
            this.imgGuide.SkinName = "InstallDaemonGuide(" + this.brand + ")";
        }

        /// <summary>
        /// Manufacturer name of a USB vendor id, or an empty string for an unknown one.
        /// </summary>
        private static string BrandOfVendor(int vid)
        {
            switch (vid)
            {
                case 0x04E8: return "Samsung";
                case 0x12D1: return "Huawei";
                case 0x2717: return "Xiaomi";
                case 0x22D9: return "OPPO";
                case 0x2A70: return "OnePlus";
                case 0x2D95: return "vivo";
                default: return string.Empty;
            }
        }

        private string GetSteps()
        {
            switch (this.brand)
            {
                case "Xiaomi":
                    return ML.GetText("InstallDaemon_Steps_Xiaomi",
                        "1. Open Settings > Additional settings > Developer options and turn on \"Install via USB\" (sign in to your Mi account if asked).\n2. When the device asks whether to install the app, tap Install before the countdown ends.\n3. Keep the device unlocked and connected until the connection goes on.");
                case "OPPO":
                    return ML.GetText("InstallDaemon_Steps_OPPO",
                        "1. When the device asks whether to install the app, tap Install (enter your account password if asked).\n2. If the installation is blocked, open Settings > Additional settings > Developer options and turn off \"Permission monitoring\", or turn on \"Install via USB\".\n3. Keep the device unlocked and connected until the connection goes on.");
                case "vivo":
                    return ML.GetText("InstallDaemon_Steps_vivo",
                        "1. Open Settings > System management > Developer options and turn on \"Install via USB\".\n2. When the device asks whether to install the app, tap Install.\n3. Keep the device unlocked and connected until the connection goes on.");
                case "Huawei":
                    return ML.GetText("InstallDaemon_Steps_Huawei",
                        "1. When the device asks whether to install the app, tap Install.\n2. If the installation is blocked, allow apps from outside the store in Settings > Security.\n3. Keep the device unlocked and connected until the connection goes on.");
                default:
                    return ML.GetText("InstallDaemon_Steps_Other",
                        "1. When the device asks whether to install the app, tap Install (or Allow).\n2. If a security app warns about the installation, choose to allow it.\n3. Keep the device unlocked and connected until the connection goes on.");
            }
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = ML.GetText("InstallDaemon_Title", "Install the helper app on your device");
            string name = string.IsNullOrEmpty(this.deviceName) ? ML.GetText("InstallDaemon_Device", "device") : this.deviceName;
            this.lbContent.Text = string.Format(ML.GetText("InstallDaemon_Content",
                "A small helper app must run on your {0} to read and erase its data. Unlock the device and watch its screen:"), name);
            this.lbSteps.Text = this.GetSteps();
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
            this.lbContent = new WUL.Ctrls.GLabel();
            this.lbSteps = new WUL.Ctrls.GLabel();
            this.imgGuide = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgGuide)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbTitle.Location = new System.Drawing.Point(100, 40);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(640, 36);
            this.lbTitle.Text = "Install the helper app on your device";
            // 
            // lbContent
            // 
            this.lbContent.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbContent.Location = new System.Drawing.Point(100, 88);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(640, 44);
            // 
            // lbSteps
            // 
            this.lbSteps.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbSteps.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbSteps.Location = new System.Drawing.Point(100, 140);
            this.lbSteps.Name = "lbSteps";
            this.lbSteps.Size = new System.Drawing.Size(640, 200);
            // 
            // imgGuide
            // 
            this.imgGuide.Location = new System.Drawing.Point(780, 91);
            this.imgGuide.Name = "imgGuide";
            this.imgGuide.Size = new System.Drawing.Size(250, 445);
            this.imgGuide.SkinName = "InstallDaemonGuide(Other)";
            // 
            // InstallDeamonMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.lbContent);
            this.GControls.Add(this.lbSteps);
            this.GControls.Add(this.imgGuide);
            this.Name = "InstallDeamonMainPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgGuide)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel lbTitle;
        private WUL.Ctrls.GLabel lbContent;
        private WUL.Ctrls.GLabel lbSteps;
        private WUL.Ctrls.GImage imgGuide;
        #endregion
    }
}
