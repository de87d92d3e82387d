namespace GALTENEX.UI.iOS.FullErase
{
    partial class FullEraseMainPage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pnlRight = new WUL.Ctrls.GPanel();
            this.imgDevice = new WUL.Ctrls.GImage();
            this.gPanel1 = new WUL.Ctrls.GPanel();
            this.btnStart = new WUL.Ctrls.GButton();
            this.lbFullWipeTitle = new WUL.Ctrls.GLabel();
            this.lbFullWipeDetails = new WUL.Ctrls.GLabel();
            this.lbFullWipeIntroduce = new WUL.Ctrls.GLabel();
            this.lkCloseFindMyiPhone = new WUL.Ctrls.GLinkLabel();
            this.imgLine = new WUL.Ctrls.GImage();
            this.mainWizardControl = new WUL.Ctrls.GWizardControl();
            this.readyPage = new WUL.Ctrls.GWizardPage();
            this.erasePage = new WUL.Ctrls.GWizardPage();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            this.gPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainWizardControl)).BeginInit();
            this.mainWizardControl.SuspendLayout();
            this.readyPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.pnlRight.GControls.Add(this.imgDevice);
            this.pnlRight.Location = new System.Drawing.Point(540, 0);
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
            this.gPanel1.GControls.Add(this.pnlRight);
            this.gPanel1.GControls.Add(this.btnStart);
            this.gPanel1.GControls.Add(this.lbFullWipeTitle);
            this.gPanel1.GControls.Add(this.lbFullWipeDetails);
            this.gPanel1.GControls.Add(this.lbFullWipeIntroduce);
            this.gPanel1.GControls.Add(this.lkCloseFindMyiPhone);
            this.gPanel1.GControls.Add(this.imgLine);
            this.gPanel1.Location = new System.Drawing.Point(0, 0);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(990, 625);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundSkin = "BlueButton";
            this.btnStart.Location = new System.Drawing.Point(30, 410);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(137, 32);
            this.btnStart.TabIndex = 1;
            this.btnStart.Tag = "6";
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnAndroidStart_Click);
            // 
            // lbFullWipeTitle
            // 
            this.lbFullWipeTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbFullWipeTitle.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbFullWipeTitle.Location = new System.Drawing.Point(26, 104);
            this.lbFullWipeTitle.Name = "lbFullWipeTitle";
            this.lbFullWipeTitle.Size = new System.Drawing.Size(460, 55);
            this.lbFullWipeTitle.TabIndex = 2;
            this.lbFullWipeTitle.Text = "Erase All Data";
            this.lbFullWipeTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbFullWipeDetails
            // 
            this.lbFullWipeDetails.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbFullWipeDetails.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbFullWipeDetails.Location = new System.Drawing.Point(27, 238);
            this.lbFullWipeDetails.Name = "lbFullWipeDetails";
            this.lbFullWipeDetails.Size = new System.Drawing.Size(460, 144);
            this.lbFullWipeDetails.TabIndex = 3;
            this.lbFullWipeDetails.Text = "Include the follow items:\r\n\r\n• All data on your iPhone\r\n\r\n• All operate history\r\n\r\n• All settings on your iPhone";
            // 
            // lbFullWipeIntroduce
            // 
            this.lbFullWipeIntroduce.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbFullWipeIntroduce.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbFullWipeIntroduce.Location = new System.Drawing.Point(27, 169);
            this.lbFullWipeIntroduce.Name = "lbFullWipeIntroduce";
            this.lbFullWipeIntroduce.Size = new System.Drawing.Size(460, 41);
            this.lbFullWipeIntroduce.TabIndex = 3;
            this.lbFullWipeIntroduce.Text = "Easily wipe the whole phone data just in one-click!";
            // 
            // lkCloseFindMyiPhone
            // 
            this.lkCloseFindMyiPhone.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkCloseFindMyiPhone.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkCloseFindMyiPhone.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkCloseFindMyiPhone.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkCloseFindMyiPhone.Location = new System.Drawing.Point(30, 535);
            this.lkCloseFindMyiPhone.Name = "lkCloseFindMyiPhone";
            this.lkCloseFindMyiPhone.Size = new System.Drawing.Size(480, 42);
            this.lkCloseFindMyiPhone.TabIndex = 4;
            this.lkCloseFindMyiPhone.TabStop = true;
            this.lkCloseFindMyiPhone.Text = "Warning: To erase you data permanently, please disable Find My iPhone";
            this.lkCloseFindMyiPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkCloseFindMyiPhone.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkCloseFindMyiPhone.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkCloseFindMyiPhone_LinkClicked);
            // 
            // imgLine
            // 
            this.imgLine.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgLine.Location = new System.Drawing.Point(30, 213);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new System.Drawing.Size(460, 1);
            // 
            // mainWizardControl
            // 
            this.mainWizardControl.ActivePage = this.readyPage;
            this.mainWizardControl.Location = new System.Drawing.Point(0, 0);
            this.mainWizardControl.Name = "mainWizardControl";
            this.mainWizardControl.Pages.Add(this.readyPage);
            this.mainWizardControl.Pages.Add(this.erasePage);
            this.mainWizardControl.Size = new System.Drawing.Size(1070, 625);
            this.mainWizardControl.TabStop = true;
            // 
            // readyPage
            // 
            this.readyPage.GControls.Add(this.gPanel1);
            this.readyPage.Location = new System.Drawing.Point(0, 0);
            this.readyPage.Name = "readyPage";
            this.readyPage.Size = new System.Drawing.Size(1070, 625);
            this.readyPage.TabStop = false;
            // 
            // erasePage
            // 
            this.erasePage.Location = new System.Drawing.Point(0, 0);
            this.erasePage.Name = "erasePage";
            this.erasePage.Size = new System.Drawing.Size(1070, 625);
            this.erasePage.TabStop = false;
            // 
            // FullEraseMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.mainWizardControl);
            this.Name = "FullEraseMainPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            this.gPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainWizardControl)).EndInit();
            this.mainWizardControl.ResumeLayout(false);
            this.readyPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WUL.Ctrls.GPanel pnlRight;
        private WUL.Ctrls.GImage imgDevice;
        private WUL.Ctrls.GPanel gPanel1;
        private WUL.Ctrls.GButton btnStart;
        private WUL.Ctrls.GLabel lbFullWipeTitle;
        private WUL.Ctrls.GLabel lbFullWipeIntroduce;
        private WUL.Ctrls.GWizardControl mainWizardControl;
        private WUL.Ctrls.GWizardPage erasePage;
        private WUL.Ctrls.GWizardPage readyPage;
        private WUL.Ctrls.GLinkLabel lkCloseFindMyiPhone;
        private WUL.Ctrls.GLabel lbFullWipeDetails;
        private WUL.Ctrls.GImage imgLine;
    }
}
