namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class PrivacyBackupPage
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlScanSuccessBottom = new WUL.Ctrls.GPanel();
            this.imgLine1 = new WUL.Ctrls.GImage();
            this.btnStart = new WUL.Ctrls.GButton();
            this.gImage5 = new WUL.Ctrls.GImage();
            this.lkTitle = new WUL.Ctrls.GLinkLabel();
            this.pnlBkg = new WUL.Ctrls.GPanel();
            this.groupBoxMedia = new WUL.Ctrls.GGroupBox();
            this.checkboxVoiceMemo = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxPhoto = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.groupBoxSocialApp = new WUL.Ctrls.GGroupBox();
            this.checkboxKik = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxViber = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxLine = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxWhatsApp = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.groupBoxPersional = new WUL.Ctrls.GGroupBox();
            this.checkboxNote = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxLocation = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxCallHistory = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxSafari = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxContactMsg = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxCalendarReminder = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkboxContact = new GALTENEX.UI.iOS.PrivacyErase.BackupKindCheckBoxItem();
            this.checkBoxSelectAll = new WUL.Ctrls.GCheckBox();
            this.pnlScanSuccessBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).BeginInit();
            this.pnlBkg.SuspendLayout();
            this.groupBoxMedia.SuspendLayout();
            this.groupBoxSocialApp.SuspendLayout();
            this.groupBoxPersional.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScanSuccessBottom
            // 
            this.pnlScanSuccessBottom.BackColor = System.Drawing.Color.White;
            this.pnlScanSuccessBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlScanSuccessBottom.GControls.Add(this.imgLine1);
            this.pnlScanSuccessBottom.GControls.Add(this.btnStart);
            this.pnlScanSuccessBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlScanSuccessBottom.Name = "pnlScanSuccessBottom";
            this.pnlScanSuccessBottom.Size = new System.Drawing.Size(990, 54);
            this.pnlScanSuccessBottom.TabIndex = 1;
            // 
            // imgLine1
            // 
            this.imgLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.imgLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgLine1.Location = new System.Drawing.Point(0, 0);
            this.imgLine1.Name = "imgLine1";
            this.imgLine1.Size = new System.Drawing.Size(990, 1);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(830, 11);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(140, 32);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // gImage5
            // 
            this.gImage5.BackColor = System.Drawing.Color.Gainsboro;
            this.gImage5.Location = new System.Drawing.Point(40, 51);
            this.gImage5.Name = "gImage5";
            this.gImage5.Size = new System.Drawing.Size(900, 1);
            this.gImage5.TabIndex = 14;
            // 
            // lkTitle
            // 
            this.lkTitle.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lkTitle.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lkTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkTitle.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lkTitle.Location = new System.Drawing.Point(40, 0);
            this.lkTitle.Name = "lkTitle";
            this.lkTitle.Size = new System.Drawing.Size(900, 40);
            this.lkTitle.TabIndex = 13;
            this.lkTitle.TabStop = true;
            this.lkTitle.Text = "Scanning files to clean up and free more space.";
            this.lkTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lkTitle.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            // 
            // pnlBkg
            // 
            this.pnlBkg.GControls.Add(this.lkTitle);
            this.pnlBkg.GControls.Add(this.gImage5);
            this.pnlBkg.GControls.Add(this.pnlScanSuccessBottom);
            this.pnlBkg.GControls.Add(this.groupBoxMedia);
            this.pnlBkg.GControls.Add(this.groupBoxSocialApp);
            this.pnlBkg.GControls.Add(this.groupBoxPersional);
            this.pnlBkg.GControls.Add(this.checkBoxSelectAll);
            this.pnlBkg.Location = new System.Drawing.Point(0, 0);
            this.pnlBkg.Name = "pnlBkg";
            this.pnlBkg.Size = new System.Drawing.Size(990, 625);
            // 
            // groupBoxMedia
            // 
            this.groupBoxMedia.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.groupBoxMedia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.groupBoxMedia.GControls.Add(this.checkboxVoiceMemo);
            this.groupBoxMedia.GControls.Add(this.checkboxPhoto);
            this.groupBoxMedia.Location = new System.Drawing.Point(40, 110);
            this.groupBoxMedia.Name = "groupBoxMedia";
            this.groupBoxMedia.Size = new System.Drawing.Size(910, 80);
            this.groupBoxMedia.TabStop = false;
            this.groupBoxMedia.Text = "Media Data";
            this.groupBoxMedia.TextMargin = 23;
            // 
            // checkboxVoiceMemo
            // 
            this.checkboxVoiceMemo.Checked = false;
            this.checkboxVoiceMemo.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.VoiceMemo;
            this.checkboxVoiceMemo.Location = new System.Drawing.Point(252, 10);
            this.checkboxVoiceMemo.Name = "checkboxVoiceMemo";
            this.checkboxVoiceMemo.NewFlagVisible = false;
            this.checkboxVoiceMemo.Size = new System.Drawing.Size(200, 68);
            this.checkboxVoiceMemo.TabStop = true;
            this.checkboxVoiceMemo.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxPhoto
            // 
            this.checkboxPhoto.Checked = false;
            this.checkboxPhoto.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Photo;
            this.checkboxPhoto.Location = new System.Drawing.Point(24, 10);
            this.checkboxPhoto.Name = "checkboxPhoto";
            this.checkboxPhoto.NewFlagVisible = false;
            this.checkboxPhoto.Size = new System.Drawing.Size(200, 68);
            this.checkboxPhoto.TabStop = true;
            this.checkboxPhoto.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // groupBoxSocialApp
            // 
            this.groupBoxSocialApp.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.groupBoxSocialApp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.groupBoxSocialApp.GControls.Add(this.checkboxKik);
            this.groupBoxSocialApp.GControls.Add(this.checkboxViber);
            this.groupBoxSocialApp.GControls.Add(this.checkboxLine);
            this.groupBoxSocialApp.GControls.Add(this.checkboxWhatsApp);
            this.groupBoxSocialApp.Location = new System.Drawing.Point(40, 420);
            this.groupBoxSocialApp.Name = "groupBoxSocialApp";
            this.groupBoxSocialApp.Size = new System.Drawing.Size(910, 80);
            this.groupBoxSocialApp.TabStop = false;
            this.groupBoxSocialApp.Text = "SocialApp Data";
            this.groupBoxSocialApp.TextMargin = 23;
            // 
            // checkboxKik
            // 
            this.checkboxKik.Checked = false;
            this.checkboxKik.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Kik;
            this.checkboxKik.Location = new System.Drawing.Point(708, 10);
            this.checkboxKik.Name = "checkboxKik";
            this.checkboxKik.NewFlagVisible = false;
            this.checkboxKik.Size = new System.Drawing.Size(200, 68);
            this.checkboxKik.TabStop = true;
            this.checkboxKik.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxViber
            // 
            this.checkboxViber.Checked = false;
            this.checkboxViber.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Viber;
            this.checkboxViber.Location = new System.Drawing.Point(480, 10);
            this.checkboxViber.Name = "checkboxViber";
            this.checkboxViber.NewFlagVisible = false;
            this.checkboxViber.Size = new System.Drawing.Size(200, 68);
            this.checkboxViber.TabStop = true;
            this.checkboxViber.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxLine
            // 
            this.checkboxLine.Checked = false;
            this.checkboxLine.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Line;
            this.checkboxLine.Location = new System.Drawing.Point(252, 10);
            this.checkboxLine.Name = "checkboxLine";
            this.checkboxLine.NewFlagVisible = false;
            this.checkboxLine.Size = new System.Drawing.Size(200, 68);
            this.checkboxLine.TabStop = true;
            this.checkboxLine.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxWhatsApp
            // 
            this.checkboxWhatsApp.Checked = false;
            this.checkboxWhatsApp.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.WhatsApp;
            this.checkboxWhatsApp.Location = new System.Drawing.Point(24, 10);
            this.checkboxWhatsApp.Name = "checkboxWhatsApp";
            this.checkboxWhatsApp.NewFlagVisible = false;
            this.checkboxWhatsApp.Size = new System.Drawing.Size(200, 68);
            this.checkboxWhatsApp.TabStop = true;
            this.checkboxWhatsApp.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // groupBoxPersional
            // 
            this.groupBoxPersional.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.groupBoxPersional.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.groupBoxPersional.GControls.Add(this.checkboxNote);
            this.groupBoxPersional.GControls.Add(this.checkboxLocation);
            this.groupBoxPersional.GControls.Add(this.checkboxCallHistory);
            this.groupBoxPersional.GControls.Add(this.checkboxSafari);
            this.groupBoxPersional.GControls.Add(this.checkboxContactMsg);
            this.groupBoxPersional.GControls.Add(this.checkboxCalendarReminder);
            this.groupBoxPersional.GControls.Add(this.checkboxContact);
            this.groupBoxPersional.Location = new System.Drawing.Point(40, 230);
            this.groupBoxPersional.Name = "groupBoxPersional";
            this.groupBoxPersional.Size = new System.Drawing.Size(910, 150);
            this.groupBoxPersional.TabStop = false;
            this.groupBoxPersional.Text = "Personal Info";
            this.groupBoxPersional.TextMargin = 23;
            // 
            // checkboxNote
            // 
            this.checkboxNote.Checked = false;
            this.checkboxNote.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Note;
            this.checkboxNote.Location = new System.Drawing.Point(708, 10);
            this.checkboxNote.Name = "checkboxNote";
            this.checkboxNote.NewFlagVisible = false;
            this.checkboxNote.Size = new System.Drawing.Size(200, 68);
            this.checkboxNote.TabStop = true;
            this.checkboxNote.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxLocation
            // 
            this.checkboxLocation.Checked = false;
            this.checkboxLocation.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Location;
            this.checkboxLocation.Location = new System.Drawing.Point(480, 80);
            this.checkboxLocation.Name = "checkboxLocation";
            this.checkboxLocation.NewFlagVisible = true;
            this.checkboxLocation.Size = new System.Drawing.Size(200, 68);
            this.checkboxLocation.TabStop = true;
            this.checkboxLocation.Visible = false;
            this.checkboxLocation.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxCallHistory
            // 
            this.checkboxCallHistory.Checked = false;
            this.checkboxCallHistory.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.CallHistory;
            this.checkboxCallHistory.Location = new System.Drawing.Point(480, 10);
            this.checkboxCallHistory.Name = "checkboxCallHistory";
            this.checkboxCallHistory.NewFlagVisible = false;
            this.checkboxCallHistory.Size = new System.Drawing.Size(200, 68);
            this.checkboxCallHistory.TabStop = true;
            this.checkboxCallHistory.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxSafari
            // 
            this.checkboxSafari.Checked = false;
            this.checkboxSafari.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.SafariRelated;
            this.checkboxSafari.Location = new System.Drawing.Point(252, 80);
            this.checkboxSafari.Name = "checkboxSafari";
            this.checkboxSafari.NewFlagVisible = false;
            this.checkboxSafari.Size = new System.Drawing.Size(200, 68);
            this.checkboxSafari.TabStop = true;
            this.checkboxSafari.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxContactMsg
            // 
            this.checkboxContactMsg.Checked = false;
            this.checkboxContactMsg.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Msg;
            this.checkboxContactMsg.Location = new System.Drawing.Point(252, 10);
            this.checkboxContactMsg.Name = "checkboxContactMsg";
            this.checkboxContactMsg.NewFlagVisible = false;
            this.checkboxContactMsg.Size = new System.Drawing.Size(200, 68);
            this.checkboxContactMsg.TabStop = true;
            this.checkboxContactMsg.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxCalendarReminder
            // 
            this.checkboxCalendarReminder.Checked = false;
            this.checkboxCalendarReminder.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.CalendarReminder;
            this.checkboxCalendarReminder.Location = new System.Drawing.Point(24, 80);
            this.checkboxCalendarReminder.Name = "checkboxCalendarReminder";
            this.checkboxCalendarReminder.NewFlagVisible = false;
            this.checkboxCalendarReminder.Size = new System.Drawing.Size(200, 68);
            this.checkboxCalendarReminder.TabStop = true;
            this.checkboxCalendarReminder.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkboxContact
            // 
            this.checkboxContact.Checked = false;
            this.checkboxContact.CurType = GALTENEX.UI.iOS.PrivacyErase.BackupItemKind.Contact;
            this.checkboxContact.Location = new System.Drawing.Point(24, 10);
            this.checkboxContact.Name = "checkboxContact";
            this.checkboxContact.NewFlagVisible = false;
            this.checkboxContact.Size = new System.Drawing.Size(200, 68);
            this.checkboxContact.TabStop = true;
            this.checkboxContact.BackupItemCheckedChanged += new GALTENEX.UI.iOS.PrivacyErase.BackupItemCheckedChengedEventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSelectAll.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.checkBoxSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.checkBoxSelectAll.Location = new System.Drawing.Point(40, 70);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(154, 21);
            this.checkBoxSelectAll.Spacing = 6;
            this.checkBoxSelectAll.TabIndex = 15;
            this.checkBoxSelectAll.TabStop = true;
            this.checkBoxSelectAll.Text = "Select All";
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // PrivacyBackupPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.GControls.Add(this.pnlBkg);
            this.Name = "PrivacyBackupPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlScanSuccessBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage5)).EndInit();
            this.pnlBkg.ResumeLayout(false);
            this.groupBoxMedia.ResumeLayout(false);
            this.groupBoxSocialApp.ResumeLayout(false);
            this.groupBoxPersional.ResumeLayout(false);
            this.groupBoxPersional.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WUL.Ctrls.GPanel pnlScanSuccessBottom;
        private WUL.Ctrls.GImage imgLine1;
        private WUL.Ctrls.GButton btnStart;
        private WUL.Ctrls.GImage gImage5;
        private WUL.Ctrls.GLinkLabel lkTitle;
        private WUL.Ctrls.GPanel pnlBkg;
        private WUL.Ctrls.GGroupBox groupBoxPersional;
        private WUL.Ctrls.GCheckBox checkBoxSelectAll;
        private BackupKindCheckBoxItem checkboxNote;
        private BackupKindCheckBoxItem checkboxCallHistory;
        private BackupKindCheckBoxItem checkboxContactMsg;
        private BackupKindCheckBoxItem checkboxContact;
        private WUL.Ctrls.GGroupBox groupBoxMedia;
        private BackupKindCheckBoxItem checkboxVoiceMemo;
        private BackupKindCheckBoxItem checkboxPhoto;
        private WUL.Ctrls.GGroupBox groupBoxSocialApp;
        private BackupKindCheckBoxItem checkboxKik;
        private BackupKindCheckBoxItem checkboxViber;
        private BackupKindCheckBoxItem checkboxLine;
        private BackupKindCheckBoxItem checkboxWhatsApp;
        private BackupKindCheckBoxItem checkboxLocation;
        private BackupKindCheckBoxItem checkboxSafari;
        private BackupKindCheckBoxItem checkboxCalendarReminder;

    }
}
