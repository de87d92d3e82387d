namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class PrivacyErasingPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControlErase = new WUL.Ctrls.GWizardControl();
            this.WipingPage = new WUL.Ctrls.GWizardPage();
            this.lbWipingTitle = new WUL.Ctrls.GLabel();
            this.gImage1 = new WUL.Ctrls.GImage();
            this.imgLine = new WUL.Ctrls.GImage();
            this.gPanel3 = new WUL.Ctrls.GPanel();
            this.imgRightImg = new WUL.Ctrls.GImage();
            this.pnlProgressBkg = new WUL.Ctrls.GPanel();
            this.imgBigJuhua = new WUL.Ctrls.GImage();
            this.lbPercent = new WUL.Ctrls.GLabel();
            this.btnWipeStop = new WUL.Ctrls.GButton();
            this.btnWipingBack = new WUL.Ctrls.GButton();
            this.lbWipeWarning = new WUL.Ctrls.GLabel();
            this.lkWhyEraseFailed = new WUL.Ctrls.GLinkLabel();
            this.pnlEraseContainer = new GALTENEX.UI.Controls.EraseListControl();
            this.ConfirmPage = new WUL.Ctrls.GWizardPage();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlErase)).BeginInit();
            this.wizardControlErase.SuspendLayout();
            this.WipingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).BeginInit();
            this.gPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightImg)).BeginInit();
            this.pnlProgressBkg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBigJuhua)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlErase
            // 
            this.wizardControlErase.ActivePage = this.WipingPage;
            this.wizardControlErase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlErase.Location = new System.Drawing.Point(0, 0);
            this.wizardControlErase.Name = "wizardControlErase";
            this.wizardControlErase.Pages.Add(this.ConfirmPage);
            this.wizardControlErase.Pages.Add(this.WipingPage);
            this.wizardControlErase.Size = new System.Drawing.Size(1070, 625);
            this.wizardControlErase.TabStop = true;
            // 
            // WipingPage
            // 
            this.WipingPage.GControls.Add(this.lbWipingTitle);
            this.WipingPage.GControls.Add(this.gImage1);
            this.WipingPage.GControls.Add(this.imgLine);
            this.WipingPage.GControls.Add(this.gPanel3);
            this.WipingPage.GControls.Add(this.pnlProgressBkg);
            this.WipingPage.GControls.Add(this.btnWipeStop);
            this.WipingPage.GControls.Add(this.btnWipingBack);
            this.WipingPage.GControls.Add(this.lbWipeWarning);
            this.WipingPage.GControls.Add(this.lkWhyEraseFailed);
            this.WipingPage.GControls.Add(this.pnlEraseContainer);
            this.WipingPage.Location = new System.Drawing.Point(0, 0);
            this.WipingPage.Name = "WipingPage";
            this.WipingPage.Size = new System.Drawing.Size(1070, 625);
            this.WipingPage.TabStop = false;
            // 
            // lbWipingTitle
            // 
            this.lbWipingTitle.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lbWipingTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbWipingTitle.Location = new System.Drawing.Point(66, 86);
            this.lbWipingTitle.Name = "lbWipingTitle";
            this.lbWipingTitle.Size = new System.Drawing.Size(433, 60);
            this.lbWipingTitle.Text = "Erasing data off your phone";
            this.lbWipingTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // gImage1
            // 
            this.gImage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.gImage1.Location = new System.Drawing.Point(70, 390);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new System.Drawing.Size(480, 1);
            this.gImage1.TabIndex = 8;
            // 
            // imgLine
            // 
            this.imgLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.imgLine.Location = new System.Drawing.Point(70, 193);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new System.Drawing.Size(480, 1);
            this.imgLine.TabIndex = 4;
            // 
            // gPanel3
            // 
            this.gPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.gPanel3.GControls.Add(this.imgRightImg);
            this.gPanel3.Location = new System.Drawing.Point(620, 0);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new System.Drawing.Size(450, 625);
            this.gPanel3.TabIndex = 9;
            // 
            // imgRightImg
            // 
            this.imgRightImg.Location = new System.Drawing.Point(100, 90);
            this.imgRightImg.Name = "imgRightImg";
            this.imgRightImg.Size = new System.Drawing.Size(250, 535);
            this.imgRightImg.SkinName = "imgPhoneConnected";
            // 
            // pnlProgressBkg
            // 
            this.pnlProgressBkg.GControls.Add(this.imgBigJuhua);
            this.pnlProgressBkg.GControls.Add(this.lbPercent);
            this.pnlProgressBkg.Location = new System.Drawing.Point(514, 110);
            this.pnlProgressBkg.Name = "pnlProgressBkg";
            this.pnlProgressBkg.Size = new System.Drawing.Size(36, 36);
            this.pnlProgressBkg.TabIndex = 10;
            this.pnlProgressBkg.Visible = false;
            // 
            // imgBigJuhua
            // 
            this.imgBigJuhua.Location = new System.Drawing.Point(0, 0);
            this.imgBigJuhua.Name = "imgBigJuhua";
            this.imgBigJuhua.Size = new System.Drawing.Size(36, 36);
            this.imgBigJuhua.SkinName = "BigJuhuaImg";
            // 
            // lbPercent
            // 
            this.lbPercent.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lbPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbPercent.Location = new System.Drawing.Point(1, 9);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(34, 17);
            this.lbPercent.Text = "12%";
            this.lbPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWipeStop
            // 
            this.btnWipeStop.Location = new System.Drawing.Point(70, 423);
            this.btnWipeStop.Name = "btnWipeStop";
            this.btnWipeStop.Size = new System.Drawing.Size(115, 32);
            this.btnWipeStop.Text = "Stop";
            this.btnWipeStop.Click += new System.EventHandler(this.StopClick);
            // 
            // btnWipingBack
            // 
            this.btnWipingBack.BackgroundSkin = "BackButton";
            this.btnWipingBack.Location = new System.Drawing.Point(20, 582);
            this.btnWipingBack.Name = "btnWipingBack";
            this.btnWipingBack.Size = new System.Drawing.Size(32, 32);
            this.btnWipingBack.Visible = false;
            this.btnWipingBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lbWipeWarning
            // 
            this.lbWipeWarning.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lbWipeWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbWipeWarning.Location = new System.Drawing.Point(67, 153);
            this.lbWipeWarning.Name = "lbWipeWarning";
            this.lbWipeWarning.Size = new System.Drawing.Size(480, 35);
            this.lbWipeWarning.TabIndex = 12;
            this.lbWipeWarning.Text = "擦除时请勿断开设备，以免对设备造成伤害.";
            // 
            // lkWhyEraseFailed
            // 
            this.lkWhyEraseFailed.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lkWhyEraseFailed.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lkWhyEraseFailed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lkWhyEraseFailed.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lkWhyEraseFailed.Location = new System.Drawing.Point(242, 583);
            this.lkWhyEraseFailed.Name = "lkWhyEraseFailed";
            this.lkWhyEraseFailed.Size = new System.Drawing.Size(308, 23);
            this.lkWhyEraseFailed.TabIndex = 15;
            this.lkWhyEraseFailed.TabStop = true;
            this.lkWhyEraseFailed.Text = "Why erased failed?";
            this.lkWhyEraseFailed.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lkWhyEraseFailed.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lkWhyEraseFailed.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lkWipeFailFAQ_LinkClicked);
            // 
            // pnlEraseContainer
            // 
            this.pnlEraseContainer.Location = new System.Drawing.Point(70, 197);
            this.pnlEraseContainer.Name = "pnlEraseContainer";
            this.pnlEraseContainer.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlEraseContainer.ScrollBars = WUL.Ctrls.GScrollBars.None;
            this.pnlEraseContainer.Size = new System.Drawing.Size(480, 190);
            // 
            // ConfirmPage
            // 
            this.ConfirmPage.Location = new System.Drawing.Point(0, 0);
            this.ConfirmPage.Name = "ConfirmPage";
            this.ConfirmPage.Size = new System.Drawing.Size(1070, 625);
            this.ConfirmPage.TabStop = false;
            // 
            // WipingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.wizardControlErase);
            this.Name = "WipingControl";
            this.Size = new System.Drawing.Size(1070, 625);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlErase)).EndInit();
            this.wizardControlErase.ResumeLayout(false);
            this.WipingPage.ResumeLayout(false);
            this.WipingPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).EndInit();
            this.gPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgRightImg)).EndInit();
            this.pnlProgressBkg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBigJuhua)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private WUL.Ctrls.GWizardControl wizardControlErase;
        private WUL.Ctrls.GWizardPage WipingPage;
        private WUL.Ctrls.GLabel lbWipingTitle;
        private WUL.Ctrls.GWizardPage ConfirmPage;
        private WUL.Ctrls.GImage gImage1;
        private WUL.Ctrls.GImage imgLine;
        private WUL.Ctrls.GPanel gPanel3;
        private WUL.Ctrls.GImage imgRightImg;
        private WUL.Ctrls.GPanel pnlProgressBkg;
        private WUL.Ctrls.GImage imgBigJuhua;
        private WUL.Ctrls.GLabel lbPercent;
        private WUL.Ctrls.GButton btnWipeStop;
        private WUL.Ctrls.GButton btnWipingBack;
        private WUL.Ctrls.GLabel lbWipeWarning;
        private WUL.Ctrls.GLinkLabel lkWhyEraseFailed;
        private GALTENEX.UI.Controls.EraseListControl pnlEraseContainer;


    }
}
