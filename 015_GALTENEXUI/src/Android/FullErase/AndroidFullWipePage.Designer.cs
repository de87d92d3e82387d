namespace GALTENEX.UI.Android.FullErase
{
    partial class AndroidFullWipePage
    {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wizardControlErase = new WUL.Ctrls.GWizardControl();
            this.WipingPage = new WUL.Ctrls.GWizardPage();
            this.btnWipingBack = new WUL.Ctrls.GButton();
            this.pnlEraseContainer = new GALTENEX.UI.Controls.EraseListControl();
            this.btnWipeStop = new WUL.Ctrls.GButton();
            this.pnlProgressBkg = new WUL.Ctrls.GPanel();
            this.imgBigJuhua = new WUL.Ctrls.GImage();
            this.lbPercent = new WUL.Ctrls.GLabel();
            this.gPanel3 = new WUL.Ctrls.GPanel();
            this.imgRightImg = new WUL.Ctrls.GImage();
            this.imgLine = new WUL.Ctrls.GImage();
            this.gImage1 = new WUL.Ctrls.GImage();
            this.lbWipingTitle = new WUL.Ctrls.GLabel();
            this.lbWipeWarning = new WUL.Ctrls.GLabel();
            this.ConfirmPage = new WUL.Ctrls.GWizardPage();
            this.startPage = new WUL.Ctrls.GWizardPage();
            ((global::System.ComponentModel.ISupportInitialize)(this.wizardControlErase)).BeginInit();
            this.wizardControlErase.SuspendLayout();
            this.WipingPage.SuspendLayout();
            this.pnlProgressBkg.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.imgBigJuhua)).BeginInit();
            this.gPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.imgRightImg)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imgLine)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlErase
            // 
            this.wizardControlErase.ActivePage = this.WipingPage;
            this.wizardControlErase.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.wizardControlErase.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.wizardControlErase.Location = new global::System.Drawing.Point(0, 0);
            this.wizardControlErase.Name = "wizardControlErase";
            this.wizardControlErase.Pages.Add(this.ConfirmPage);
            this.wizardControlErase.Pages.Add(this.WipingPage);
            this.wizardControlErase.Pages.Add(this.startPage);
            this.wizardControlErase.Size = new global::System.Drawing.Size(1130, 625);
            this.wizardControlErase.TabStop = true;
            // 
            // WipingPage
            // 
            this.WipingPage.GControls.Add(this.btnWipingBack);
            this.WipingPage.GControls.Add(this.btnWipeStop);
            this.WipingPage.GControls.Add(this.pnlProgressBkg);
            this.WipingPage.GControls.Add(this.gPanel3);
            this.WipingPage.GControls.Add(this.imgLine);
            this.WipingPage.GControls.Add(this.gImage1);
            this.WipingPage.GControls.Add(this.lbWipingTitle);
            this.WipingPage.GControls.Add(this.lbWipeWarning);
            this.WipingPage.GControls.Add(this.pnlEraseContainer);
            this.WipingPage.Location = new global::System.Drawing.Point(0, 0);
            this.WipingPage.Name = "WipingPage";
            this.WipingPage.Size = new global::System.Drawing.Size(1130, 625);
            this.WipingPage.TabStop = false;
            // 
            // btnWipingBack
            // 
            this.btnWipingBack.BackgroundSkin = "BackButton";
            this.btnWipingBack.Location = new global::System.Drawing.Point(20, 582);
            this.btnWipingBack.Name = "btnWipingBack";
            this.btnWipingBack.Size = new global::System.Drawing.Size(32, 32);
            this.btnWipingBack.TabIndex = 12;
            this.btnWipingBack.Visible = false;
            this.btnWipingBack.Click += new global::System.EventHandler(this.btnBack_Click);
            // 
            // pnlEraseContainer
            // 
            this.pnlEraseContainer.Location = new global::System.Drawing.Point(100, 197);
            this.pnlEraseContainer.Name = "pnlEraseContainer";
            this.pnlEraseContainer.Padding = new global::System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlEraseContainer.ScrollBars = WUL.Ctrls.GScrollBars.None;
            this.pnlEraseContainer.Size = new global::System.Drawing.Size(480, 190);
            // 
            // btnWipeStop
            // 
            this.btnWipeStop.Location = new global::System.Drawing.Point(100, 423);
            this.btnWipeStop.Name = "btnWipeStop";
            this.btnWipeStop.Size = new global::System.Drawing.Size(115, 32);
            this.btnWipeStop.TabIndex = 13;
            this.btnWipeStop.Text = "Stop";
            this.btnWipeStop.Click += new global::System.EventHandler(this.StopClick);
            // 
            // pnlProgressBkg
            // 
            this.pnlProgressBkg.GControls.Add(this.imgBigJuhua);
            this.pnlProgressBkg.GControls.Add(this.lbPercent);
            this.pnlProgressBkg.Location = new global::System.Drawing.Point(544, 110);
            this.pnlProgressBkg.Name = "pnlProgressBkg";
            this.pnlProgressBkg.Size = new global::System.Drawing.Size(36, 36);
            this.pnlProgressBkg.TabIndex = 20;
            this.pnlProgressBkg.Visible = false;
            // 
            // imgBigJuhua
            // 
            this.imgBigJuhua.Location = new global::System.Drawing.Point(0, 0);
            this.imgBigJuhua.Name = "imgBigJuhua";
            this.imgBigJuhua.Size = new global::System.Drawing.Size(36, 36);
            this.imgBigJuhua.SkinName = "BigJuhuaImg";
            // 
            // lbPercent
            // 
            this.lbPercent.Font = new global::System.Drawing.Font("Tahoma", 8F, global::System.Drawing.FontStyle.Bold);
            this.lbPercent.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbPercent.Location = new global::System.Drawing.Point(1, 9);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new global::System.Drawing.Size(34, 17);
            this.lbPercent.Text = "12%";
            this.lbPercent.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gPanel3
            // 
            this.gPanel3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.gPanel3.GControls.Add(this.imgRightImg);
            this.gPanel3.Location = new global::System.Drawing.Point(680, 0);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new global::System.Drawing.Size(450, 625);
            this.gPanel3.TabIndex = 19;
            // 
            // imgRightImg
            // 
            this.imgRightImg.Location = new global::System.Drawing.Point(100, 90);
            this.imgRightImg.Name = "imgRightImg";
            this.imgRightImg.Size = new global::System.Drawing.Size(250, 535);
            this.imgRightImg.SkinName = "imgPhoneConnected";
            // 
            // imgLine
            // 
            this.imgLine.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.imgLine.Location = new global::System.Drawing.Point(100, 193);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new global::System.Drawing.Size(480, 1);
            this.imgLine.TabIndex = 16;
            // 
            // gImage1
            // 
            this.gImage1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.gImage1.Location = new global::System.Drawing.Point(100, 390);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new global::System.Drawing.Size(480, 1);
            this.gImage1.TabIndex = 18;
            // 
            // lbWipingTitle
            // 
            this.lbWipingTitle.Font = new global::System.Drawing.Font("Tahoma", 13.5F, global::System.Drawing.FontStyle.Bold);
            this.lbWipingTitle.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbWipingTitle.Location = new global::System.Drawing.Point(96, 86);
            this.lbWipingTitle.Name = "lbWipingTitle";
            this.lbWipingTitle.Size = new global::System.Drawing.Size(433, 60);
            this.lbWipingTitle.TabIndex = 15;
            this.lbWipingTitle.Text = "Erasing data off your phone";
            this.lbWipingTitle.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbWipeWarning
            // 
            this.lbWipeWarning.Font = new global::System.Drawing.Font("Tahoma", 8.5F);
            this.lbWipeWarning.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbWipeWarning.Location = new global::System.Drawing.Point(97, 153);
            this.lbWipeWarning.Name = "lbWipeWarning";
            this.lbWipeWarning.Size = new global::System.Drawing.Size(480, 35);
            this.lbWipeWarning.TabIndex = 21;
            this.lbWipeWarning.Text = "擦除时请勿断开设备\r\n，以免对设备造成伤害.";
            // 
            // ConfirmPage
            // 
            this.ConfirmPage.Location = new global::System.Drawing.Point(0, 0);
            this.ConfirmPage.Name = "ConfirmPage";
            this.ConfirmPage.Size = new global::System.Drawing.Size(1130, 625);
            this.ConfirmPage.TabStop = false;
            // 
            // startPage
            // 
            this.startPage.Location = new global::System.Drawing.Point(0, 0);
            this.startPage.Name = "startPage";
            this.startPage.Size = new global::System.Drawing.Size(1130, 625);
            this.startPage.TabStop = false;
            // 
            // AndroidFullWipePage
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = global::System.Drawing.Color.White;
            this.GControls.Add(this.wizardControlErase);
            this.Name = "AndroidFullWipePage";
            this.Size = new global::System.Drawing.Size(1130, 625);
            ((global::System.ComponentModel.ISupportInitialize)(this.wizardControlErase)).EndInit();
            this.wizardControlErase.ResumeLayout(false);
            this.WipingPage.ResumeLayout(false);
            this.WipingPage.PerformLayout();
            this.pnlProgressBkg.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.imgBigJuhua)).EndInit();
            this.gPanel3.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.imgRightImg)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imgLine)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            this.ResumeLayout(false);
        }

        private global::WUL.Ctrls.GWizardControl wizardControlErase;
        private global::WUL.Ctrls.GWizardPage WipingPage;
        private global::WUL.Ctrls.GWizardPage ConfirmPage;
        private global::WUL.Ctrls.GButton btnWipingBack;
        private global::WUL.Ctrls.GButton btnWipeStop;
        private global::WUL.Ctrls.GPanel pnlProgressBkg;
        private global::WUL.Ctrls.GImage imgBigJuhua;
        private global::WUL.Ctrls.GLabel lbPercent;
        private global::WUL.Ctrls.GPanel gPanel3;
        private global::WUL.Ctrls.GImage imgRightImg;
        private global::WUL.Ctrls.GImage imgLine;
        private global::WUL.Ctrls.GImage gImage1;
        private global::WUL.Ctrls.GLabel lbWipingTitle;
        private global::WUL.Ctrls.GLabel lbWipeWarning;
        private global::WUL.Ctrls.GWizardPage startPage;
        private global::GALTENEX.UI.Controls.EraseListControl pnlEraseContainer;
    }
}
