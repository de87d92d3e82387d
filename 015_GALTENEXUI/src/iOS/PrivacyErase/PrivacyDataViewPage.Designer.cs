using System;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class PrivacyDataViewPage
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
            this.pnlBackground = new WUL.Ctrls.GPanel();
            this.pnlBottomBkg = new WUL.Ctrls.GPanel();
            this.btnBack = new WUL.Ctrls.GButton();
            this.btnErase = new WUL.Ctrls.GButton();
            this.pnlContent = new WUL.Ctrls.GPanel();
            this.wizardControlMain = new WUL.Ctrls.GWizardControl();
            this.gWizardPage1 = new WUL.Ctrls.GWizardPage();
            this.pnlScaning = new WUL.Ctrls.GPanel();
            this.pnlLine = new WUL.Ctrls.GPanel();
            this.lbStatus = new WUL.Ctrls.GLabel();
            this.progressBar = new WUL.Ctrls.GProgressBar();
            this.btnStop = new WUL.Ctrls.GButton();
            this.pnlLeftBkg = new WUL.Ctrls.GPanel();
            this.flowlayoutPanelTypeList = new WUL.Ctrls.GFlowLayoutPanel();
            this.imgDevice = new WUL.Ctrls.GImage();
            this.lbDevice = new WUL.Ctrls.GLabel();
            this.checkBoxSelectAll = new WUL.Ctrls.GCheckBox();
            this.pnlBackground.SuspendLayout();
            this.pnlBottomBkg.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).BeginInit();
            this.wizardControlMain.SuspendLayout();
            this.pnlScaning.SuspendLayout();
            this.pnlLeftBkg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBackground.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBackground.GControls.Add(this.pnlBottomBkg);
            this.pnlBackground.GControls.Add(this.pnlContent);
            this.pnlBackground.GControls.Add(this.pnlLeftBkg);
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1070, 625);
            // 
            // pnlBottomBkg
            // 
            this.pnlBottomBkg.BackgroundSkin = "BRBottomBkg";
            this.pnlBottomBkg.GControls.Add(this.btnBack);
            this.pnlBottomBkg.GControls.Add(this.btnErase);
            this.pnlBottomBkg.Location = new System.Drawing.Point(0, 573);
            this.pnlBottomBkg.Name = "pnlBottomBkg";
            this.pnlBottomBkg.Size = new System.Drawing.Size(1070, 52);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.AutoSize = true;
            this.btnBack.BackgroundSkin = "BackButton";
            this.btnBack.Enabled = false;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnBack.Location = new System.Drawing.Point(20, 10);
            this.btnBack.MinimumSize = new System.Drawing.Size(32, 32);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 32);
            this.btnBack.TabIndex = 4;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnErase
            // 
            this.btnErase.AutoSize = true;
            this.btnErase.Location = new System.Drawing.Point(930, 10);
            this.btnErase.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(120, 32);
            this.btnErase.Text = "Erase";
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.GControls.Add(this.wizardControlMain);
            this.pnlContent.GControls.Add(this.pnlScaning);
            this.pnlContent.Location = new System.Drawing.Point(210, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(860, 572);
            // 
            // wizardControlMain
            // 
            this.wizardControlMain.ActivePage = this.gWizardPage1;
            this.wizardControlMain.Location = new System.Drawing.Point(0, 0);
            this.wizardControlMain.Name = "wizardControlMain";
            this.wizardControlMain.Pages.Add(this.gWizardPage1);
            this.wizardControlMain.Size = new System.Drawing.Size(860, 572);
            this.wizardControlMain.TabStop = true;
            // 
            // gWizardPage1
            // 
            this.gWizardPage1.Location = new System.Drawing.Point(0, 0);
            this.gWizardPage1.Name = "gWizardPage1";
            this.gWizardPage1.Size = new System.Drawing.Size(860, 572);
            this.gWizardPage1.TabStop = false;
            // 
            // pnlScaning
            // 
            this.pnlScaning.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlScaning.GControls.Add(this.pnlLine);
            this.pnlScaning.GControls.Add(this.lbStatus);
            this.pnlScaning.GControls.Add(this.progressBar);
            this.pnlScaning.GControls.Add(this.btnStop);
            this.pnlScaning.Location = new System.Drawing.Point(0, 0);
            this.pnlScaning.Name = "pnlScaning";
            this.pnlScaning.Size = new System.Drawing.Size(860, 50);
            // 
            // pnlLine
            // 
            this.pnlLine.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnlLine.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlLine.Location = new System.Drawing.Point(0, 49);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(860, 1);
            this.pnlLine.TabIndex = 19;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoEllipsis = true;
            this.lbStatus.EllipsisPosition = WUL.Ctrls.EllipsisPosition.End;
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbStatus.Location = new System.Drawing.Point(20, 2);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(695, 20);
            this.lbStatus.TabIndex = 16;
            this.lbStatus.Text = "Scaning...";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbStatus.UseCompatibleTextRendering = true;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(20, 26);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(770, 16);
            this.progressBar.TabIndex = 17;
            this.progressBar.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.BackgroundSkin = "StopButton";
            this.btnStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnStop.Location = new System.Drawing.Point(808, 13);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(30, 30);
            this.btnStop.TabIndex = 18;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // pnlLeftBkg
            // 
            this.pnlLeftBkg.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeftBkg.BackgroundSkin = "BRScanLeftBkg";
            this.pnlLeftBkg.GControls.Add(this.flowlayoutPanelTypeList);
            this.pnlLeftBkg.GControls.Add(this.imgDevice);
            this.pnlLeftBkg.GControls.Add(this.lbDevice);
            this.pnlLeftBkg.GControls.Add(this.checkBoxSelectAll);
            this.pnlLeftBkg.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftBkg.Name = "pnlLeftBkg";
            this.pnlLeftBkg.Size = new System.Drawing.Size(227, 573);
            // 
            // flowlayoutPanelTypeList
            // 
            this.flowlayoutPanelTypeList.BackColor = System.Drawing.Color.Transparent;
            this.flowlayoutPanelTypeList.Location = new System.Drawing.Point(0, 50);
            this.flowlayoutPanelTypeList.Name = "flowlayoutPanelTypeList";
            this.flowlayoutPanelTypeList.Size = new System.Drawing.Size(210, 520);
            this.flowlayoutPanelTypeList.MouseEnter += new System.EventHandler(this.flowlayoutPanelTypeList_MouseEnter);
            this.flowlayoutPanelTypeList.MouseLeave += new System.EventHandler(this.flowlayoutPanelTypeList_MouseLeave);
            // 
            // imgDevice
            // 
            this.imgDevice.Location = new System.Drawing.Point(12, 15);
            this.imgDevice.Name = "imgDevice";
            this.imgDevice.Size = new System.Drawing.Size(20, 20);
            this.imgDevice.SkinName = "ImgDeviceIcon(Type)";
            // 
            // lbDevice
            // 
            this.lbDevice.AutoEllipsis = true;
            this.lbDevice.EllipsisPosition = WUL.Ctrls.EllipsisPosition.End;
            this.lbDevice.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbDevice.Location = new System.Drawing.Point(38, 0);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(140, 50);
            this.lbDevice.TabIndex = 1;
            this.lbDevice.Text = "101010";
            this.lbDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(182, 18);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(16, 16);
            this.checkBoxSelectAll.Spacing = 0;
            this.checkBoxSelectAll.TabStop = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // PrivacyDataViewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlBackground);
            this.Name = "PrivacyDataViewPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBottomBkg.ResumeLayout(false);
            this.pnlBottomBkg.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlMain)).EndInit();
            this.wizardControlMain.ResumeLayout(false);
            this.pnlScaning.ResumeLayout(false);
            this.pnlLeftBkg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            this.ResumeLayout(false);

        }

        private WUL.Ctrls.GPanel pnlBackground;
        private WUL.Ctrls.GPanel pnlBottomBkg;
        private WUL.Ctrls.GPanel pnlLeftBkg;
        private WUL.Ctrls.GButton btnErase;
        private WUL.Ctrls.GFlowLayoutPanel flowlayoutPanelTypeList;
        private WUL.Ctrls.GWizardControl wizardControlMain;
        private WUL.Ctrls.GWizardPage gWizardPage1;
        private WUL.Ctrls.GButton btnBack;
        private WUL.Ctrls.GPanel pnlContent;
        private WUL.Ctrls.GCheckBox checkBoxSelectAll;
        private WUL.Ctrls.GImage imgDevice;
        private WUL.Ctrls.GLabel lbDevice;
        private WUL.Ctrls.GPanel pnlScaning;
        private WUL.Ctrls.GPanel pnlLine;
        private WUL.Ctrls.GLabel lbStatus;
        private WUL.Ctrls.GProgressBar progressBar;
        private WUL.Ctrls.GButton btnStop;
    }
}
