using System;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Guide to switch on USB debugging on an Android device, with the steps of its brand. The
    /// connection notices by itself when debugging is on; the page only guides.
    /// </summary>
    [ToolboxItem(false)]
    public class USBDebugMainPage : GUserControl
    {
        /// <summary>
        /// Brand keys the guide has steps for, in the order of the brand list; the last is the
        /// plain Android way.
        /// </summary>
        internal static readonly string[] Brands = { "Samsung", "Huawei", "Xiaomi", "OPPO", "vivo", "Other" };
        private static readonly string[] BrandNames = { "Samsung", "Huawei / Honor", "Xiaomi / Redmi", "OPPO / realme / OnePlus", "vivo", "Other" };

        private string brand = "Other";
        private bool updatingBrandList;
        private bool faqHidden;
        private bool nextButtonVisible = true;

        /// <summary>
        /// Raised when the Next button is clicked, with the button as sender.
        /// </summary>
        public event EventHandler NextButtonClick;

        /// <param name="manufacturer">the device's manufacturer; its brand picks the steps</param>
        /// <param name="showBrandList">whether the user may pick another brand from a list</param>
        public USBDebugMainPage(string manufacturer, bool showBrandList)
        {
            InitializeComponent();
            foreach (string name in BrandNames)
            {
                this.cbBrand.Items.Add(name);
            }
            this.cbBrand.Visible = showBrandList;
            this.lbBrand.Visible = showBrandList;
            this.lbFAQ.Visible = false;
            this.ShowGuideByBrand(manufacturer);
        }

        /// <summary>
        /// Hides the "still not found?" link and its answer.
        /// </summary>
        [DefaultValue(false)]
        public bool FAQHidden
        {
            get { return this.faqHidden; }
            set
            {
                this.faqHidden = value;
                this.lkFAQ.Visible = !value;
                if (value)
                {
                    this.lbFAQ.Visible = false;
                }
            }
        }

        [DefaultValue(true)]
        public bool NextButtonVisible
        {
            get { return this.nextButtonVisible; }
            set
            {
                this.nextButtonVisible = value;
                this.btnNext.Visible = value;
            }
        }

        /// <summary>
        /// Shows the steps for the brand of <paramref name="manufacturer"/> (the plain Android steps
        /// for an unknown or empty one).
        /// </summary>
        public void ShowGuideByBrand(string manufacturer)
        {
            this.brand = BrandOf(manufacturer);
            this.updatingBrandList = true;
            try
            {
                this.cbBrand.SelectedIndex = Array.IndexOf(Brands, this.brand);
            }
            finally
            {
                this.updatingBrandList = false;
            }
            this.imgGuide.SkinName = "USBDebugGuide(" + this.brand + ")";
            this.lbSteps.Text = GetSteps(this.brand);
        }

        /// <summary>
        /// The brand key for a manufacturer name, e.g. "HONOR" → "Huawei", "Redmi" → "Xiaomi";
        /// "Other" when unknown.
        /// </summary>
        internal static string BrandOf(string manufacturer)
        {
            string m = (manufacturer ?? string.Empty).ToLowerInvariant();
            if (m.Contains("samsung"))
            {
                return "Samsung";
            }
            if (m.Contains("huawei") || m.Contains("honor"))
            {
                return "Huawei";
            }
            if (m.Contains("xiaomi") || m.Contains("redmi") || m.Contains("poco"))
            {
                return "Xiaomi";
            }
            if (m.Contains("oppo") || m.Contains("realme") || m.Contains("oneplus"))
            {
                return "OPPO";
            }
            if (m.Contains("vivo") || m.Contains("iqoo"))
            {
                return "vivo";
            }
            return "Other";
        }

        private static string GetSteps(string brand)
        {
            switch (brand)
            {
                case "Samsung":
                    return ML.GetText("USBDebug_Steps_Samsung",
                        "1. Open Settings > About phone > Software information.\n2. Tap \"Build number\" 7 times until \"Developer mode has been turned on\" appears.\n3. Go back to Settings > Developer options.\n4. Turn on \"USB debugging\" and tap OK.\n5. When the device asks \"Allow USB debugging?\", tap Allow.");
                case "Huawei":
                    return ML.GetText("USBDebug_Steps_Huawei",
                        "1. Open Settings > About phone.\n2. Tap \"Build number\" 7 times until \"You are now a developer\" appears.\n3. Go back to Settings > System & updates > Developer options.\n4. Turn on \"USB debugging\" and tap OK.\n5. When the device asks \"Allow USB debugging?\", tap OK.");
                case "Xiaomi":
                    return ML.GetText("USBDebug_Steps_Xiaomi",
                        "1. Open Settings > About phone.\n2. Tap \"MIUI version\" 7 times until \"You are now a developer\" appears.\n3. Go back to Settings > Additional settings > Developer options.\n4. Turn on \"USB debugging\" and \"Install via USB\".\n5. When the device asks \"Allow USB debugging?\", tap OK.");
                case "OPPO":
                    return ML.GetText("USBDebug_Steps_OPPO",
                        "1. Open Settings > About phone > Version.\n2. Tap \"Build number\" 7 times until \"You are now in developer mode\" appears.\n3. Go back to Settings > Additional settings > Developer options.\n4. Turn on \"USB debugging\".\n5. When the device asks \"Allow USB debugging?\", tap OK.");
                case "vivo":
                    return ML.GetText("USBDebug_Steps_vivo",
                        "1. Open Settings > System management > About phone > Software version.\n2. Tap \"Software version\" 7 times until \"You are now in developer mode\" appears.\n3. Go back to Settings > System management > Developer options.\n4. Turn on \"USB debugging\".\n5. When the device asks \"Allow USB debugging?\", tap OK.");
                default:
                    return ML.GetText("USBDebug_Steps_Other",
                        "1. Open Settings > About phone.\n2. Tap \"Build number\" 7 times until \"You are now a developer\" appears.\n3. Go back to Settings > System > Developer options.\n4. Turn on \"USB debugging\" and tap OK.\n5. When the device asks \"Allow USB debugging?\", tap Allow.");
            }
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = ML.GetText("USBDebug_Title", "Please enable USB debugging on your device");
            this.lbBrand.Text = ML.GetText("USBDebug_Brand", "Device brand:");
            this.lkFAQ.Text = ML.GetText("USBDebug_FAQ", "USB debugging is on but the device is still not found?");
            this.lbFAQ.Text = ML.GetText("USBDebug_FAQAnswer",
                "- Pull down the notification bar, tap the USB notice and choose \"File transfer\".\n- In Developer options tap \"Revoke USB debugging authorizations\", reconnect the device and tap Allow.\n- Try another USB cable or USB port.");
            this.btnNext.Text = ML.GetText("USBDebug_Next", "Next");
            this.lbSteps.Text = GetSteps(this.brand);
        }

        private void cbBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.updatingBrandList && this.cbBrand.SelectedIndex >= 0)
            {
                this.ShowGuideByBrand(Brands[this.cbBrand.SelectedIndex]);
            }
        }

        private void lkFAQ_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            this.lbFAQ.Visible = !this.lbFAQ.Visible;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.NextButtonClick != null)
            {
                this.NextButtonClick(sender, e);
            }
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
            this.lbBrand = new WUL.Ctrls.GLabel();
            this.cbBrand = new WUL.Ctrls.GComboBox();
            this.lbSteps = new WUL.Ctrls.GLabel();
            this.lkFAQ = new WUL.Ctrls.GLinkLabel();
            this.lbFAQ = new WUL.Ctrls.GLabel();
            this.imgGuide = new WUL.Ctrls.GImage();
            this.btnNext = new WUL.Ctrls.GButton();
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
            this.lbTitle.Text = "Please enable USB debugging on your device";
            // 
            // lbBrand
            // 
            this.lbBrand.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBrand.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbBrand.Location = new System.Drawing.Point(100, 88);
            this.lbBrand.Name = "lbBrand";
            this.lbBrand.Size = new System.Drawing.Size(120, 24);
            this.lbBrand.Text = "Device brand:";
            this.lbBrand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBrand
            // 
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cbBrand.Location = new System.Drawing.Point(220, 88);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(220, 24);
            this.cbBrand.SelectedIndexChanged += new System.EventHandler(this.cbBrand_SelectedIndexChanged);
            // 
            // lbSteps
            // 
            this.lbSteps.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbSteps.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbSteps.Location = new System.Drawing.Point(100, 130);
            this.lbSteps.Name = "lbSteps";
            this.lbSteps.Size = new System.Drawing.Size(640, 200);
            // 
            // lkFAQ
            // 
            this.lkFAQ.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lkFAQ.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.Location = new System.Drawing.Point(100, 345);
            this.lkFAQ.Name = "lkFAQ";
            this.lkFAQ.Size = new System.Drawing.Size(640, 22);
            this.lkFAQ.Text = "USB debugging is on but the device is still not found?";
            this.lkFAQ.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkFAQ.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkFAQ_LinkClicked);
            // 
            // lbFAQ
            // 
            this.lbFAQ.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbFAQ.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbFAQ.Location = new System.Drawing.Point(100, 372);
            this.lbFAQ.Name = "lbFAQ";
            this.lbFAQ.Size = new System.Drawing.Size(640, 100);
            // 
            // imgGuide
            // 
            this.imgGuide.Location = new System.Drawing.Point(780, 91);
            this.imgGuide.Name = "imgGuide";
            this.imgGuide.Size = new System.Drawing.Size(250, 445);
            this.imgGuide.SkinName = "USBDebugGuide(Other)";
            // 
            // btnNext
            // 
            this.btnNext.BackgroundSkin = "BlueButton";
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnNext.Location = new System.Drawing.Point(970, 581);
            this.btnNext.MinimumSize = new System.Drawing.Size(140, 32);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(140, 32);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // USBDebugMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.lbBrand);
            this.GControls.Add(this.cbBrand);
            this.GControls.Add(this.lbSteps);
            this.GControls.Add(this.lkFAQ);
            this.GControls.Add(this.lbFAQ);
            this.GControls.Add(this.imgGuide);
            this.GControls.Add(this.btnNext);
            this.Name = "USBDebugMainPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgGuide)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel lbTitle;
        private WUL.Ctrls.GLabel lbBrand;
        private WUL.Ctrls.GComboBox cbBrand;
        private WUL.Ctrls.GLabel lbSteps;
        private WUL.Ctrls.GLinkLabel lkFAQ;
        private WUL.Ctrls.GLabel lbFAQ;
        private WUL.Ctrls.GImage imgGuide;
        private WUL.Ctrls.GButton btnNext;
        #endregion
    }
}
