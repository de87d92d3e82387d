/*
 * A selectable row for one backup data kind, made of a check box, a kind icon, a localized title
 * label and an optional "new" badge. Setting CurType picks the title, the icon skin and the
 * PrivateCategory that BackingupTypes reports. OnLoad and OnLoadLanguage apply these again,
 * because the CurType setter skips values equal to curKind. When the user toggles the check box,
 * BackupItemCheckedChanged is raised with the checked state, the kind and the category; setting
 * Checked from code raises nothing. When the label resizes, the badge moves to the label's upper
 * right corner and the check box is widened to the label's right edge.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using ZALRELIN.Device;
    using GALTENEX.UI.Utils;
    using WUL.Ctrls;
    using WUL.Localization;

    [ToolboxItem(true)]
    public class BackupKindCheckBoxItem : GUserControl
    {
        /// <summary>
        /// Raised only from checkboxSelect's CheckedChanged handler, so it fires for changes the
        /// user makes but not for values assigned through the Checked property.
        /// </summary>
        public event BackupItemCheckedChengedEventHandler BackupItemCheckedChanged;

        public BackupKindCheckBoxItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the title on a language change, because the texts from ML.GetText and
        /// MainConstant are read only when UpdateItemTitle runs.
        /// </summary>
        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.UpdateItemTitle();
        }

        /// <summary>
        /// Applies the icon and category for curKind, since the CurType setter does nothing when
        /// the kind equals the field's initial value.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.UpdateSkin();
            // Brings the badge's visibility in line with flagVisible when the control loads.
            this.imgNew.Visible = this.flagVisible;
        }

        /// <summary>
        /// Maps curKind to a title. Some kinds use MainConstant strings and the others use
        /// ML.GetText with a key and fallback text. A kind missing from this switch throws
        /// ArgumentException, so any new BackupItemKind needs a case both here and in UpdateSkin.
        /// </summary>
        private void UpdateItemTitle()
        {
            string title = string.Empty;
            switch (this.curKind)
            {
                case BackupItemKind.Contact:
                    title = MainConstant.ContactStr;
                    break;
                case BackupItemKind.Msg:
                    title = MainConstant.MessageStr;
                    break;
                case BackupItemKind.CalendarReminder:
                    title = MainConstant.CalendarListStr;
                    break;
                case BackupItemKind.Note:
                    title = MainConstant.NoteStr;
                    break;
                case BackupItemKind.CallHistory:
                    title = ML.GetText( "INF_CallHistoryStr","CallHistory");
                    break;
                case BackupItemKind.SafariRelated:
                    title = ML.GetText( "DR_SafariData_Kind","Safari Data");
                    break;
                case BackupItemKind.Location:
                    title = ML.GetText( "INF_CalendarReminderLocation","Location");
                    break;
                case BackupItemKind.Photo:
                    title = MainConstant.PhotoStr;
                    break;
                case BackupItemKind.VoiceMemo:
                    title = MainConstant.VoiceMemosStr;
                    break;
                case BackupItemKind.WhatsApp:
                    title = ML.GetText( "DR_WhatsApp_Kind", "WhatsApp & Attachments");
                    break;
                case BackupItemKind.Viber:
                    title = ML.GetText( "DR_Viber_Kind", "Viber & Attachments");
                    break;
                case BackupItemKind.Kik:
                    title = ML.GetText( "DR_Kik_Kind", "Kik & Attachments");
                    break;
                case BackupItemKind.Line:
                    title = ML.GetText("DR_Line_Kind", "Line & Attachments");
                    break;
                default:
                    throw new ArgumentException("Unknown PrivacyKind");
            }

            this.lbKindName.Text = title;
        }

        /// <summary>
        /// Chooses the icon skin and also sets types. This means BackingupTypes and the raised
        /// event match curKind only after this method has run.
        /// </summary>
        private void UpdateSkin()
        {
            string skin = string.Empty;
            switch (this.curKind)
            {
                case BackupItemKind.Contact:
                    skin = "BRContactSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_CONTACTS;
                    break;
                case BackupItemKind.Msg:
                    skin = "BRMessageSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_MSGS;
                    break;
                case BackupItemKind.CalendarReminder:
                    skin = "BRCalendarSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_CALENDARREMINDER;
                    break;
                case BackupItemKind.Note:
                    skin = "BRNoteSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_NOTES;
                    break;
                case BackupItemKind.CallHistory:
                    skin = "BRCallHistorySmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_CALL_HISTORY;
                    break;
                case BackupItemKind.SafariRelated:
                    skin = "BRCallHistorySmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_SAFARI_RELATED;
                    break;
                case BackupItemKind.Location:
                    skin = "BRLocationSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_LOCATIONS;
                    break;
                case BackupItemKind.Photo:
                    skin = "BRPhotoSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_PHOTOS;
                    break;
                case BackupItemKind.VoiceMemo:
                    skin = "BRVoicememosSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_VOICEMEMOS;
                    break;
                case BackupItemKind.WhatsApp:
                    skin = "BRWhatsAppSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_WHATSAPP;
                    break;
                case BackupItemKind.Viber:
                    skin = "BRViberSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_VIBER;
                    break;
                case BackupItemKind.Kik:
                    skin = "BRKikSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_KIK;
                    break;
                case BackupItemKind.Line:
                    skin = "BRLineSmallIcon";
                    this.types = PrivateCategory.PRIVATE_CAT_LINE;
                    break;
                default:
                    throw new ArgumentException("Unknown PrivacyKind");
            }
            this.imgKindIcon.SkinName = skin;
        }

        void lbKindName_SizeChanged(object sender, EventArgs e)
        {
            this.UpdateImgNewLocation();
        }

        /// <summary>
        /// With the designer layout, the label spans x 54 to 149 at top 26 and the badge is 16
        /// high. The badge therefore goes to (149 - 3, 26 - 8) = (146, 18), half above the label
        /// and overlapping its end, and the check box width becomes 149.
        /// </summary>
        private void UpdateImgNewLocation()
        {
            this.imgNew.Location = new Point(this.lbKindName.Right - 3, this.lbKindName.Top - this.imgNew.Height / 2);
            // Ties the check box's width to the label's current right edge, so the width follows
            // the title's length.
            this.checkboxSelect.Width = this.lbKindName.Right;
        }

        /// <summary>
        /// The setter refreshes the title and skin only when the value really changes. Assigning
        /// the same kind again does not refresh either.
        /// </summary>
        public BackupItemKind CurType
        {
            get
            {
                return this.curKind;
            }
            set
            {
                if (this.curKind != value)
                {
                    this.curKind = value;
                    this.UpdateItemTitle();
                    this.UpdateSkin();
                }
            }
        }

        /// <summary>
        /// Read only. It holds the category chosen by the last UpdateSkin call; before that call it
        /// is the contacts category set by the field initializer.
        /// </summary>
        public PrivateCategory BackingupTypes
        {
            get
            {
                return this.types;
            }
        }

        /// <summary>
        /// Setting this shows or hides the badge at once and repositions it next to the current
        /// label bounds.
        /// </summary>
        public bool NewFlagVisible
        {
            get
            {
                return this.flagVisible;
            }
            set
            {
                this.flagVisible = value;
                this.imgNew.Visible = this.flagVisible;
                this.UpdateImgNewLocation();
            }
        }

        public bool Checked
        {
            get
            {
                return this.checkboxSelect.Checked;
            }
            set
            {
                // The handler is detached while the value is assigned, so changes made from code
                // do not raise BackupItemCheckedChanged. It is attached again right after.
                this.checkboxSelect.CheckedChanged -= checkboxSelect_CheckedChanged;
                this.checkboxSelect.Checked = value;
                this.checkboxSelect.CheckedChanged += checkboxSelect_CheckedChanged;
            }
        }

        /// <summary>
        /// Reads the state of the check box after the change and passes it, together with curKind
        /// and the current category, to any subscribers.
        /// </summary>
        private void checkboxSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.BackupItemCheckedChanged != null)
            {
                this.BackupItemCheckedChanged(this, new BackupItemCheckedChangedEventArgs(this.checkboxSelect.Checked,
                                                                                          this.curKind,
                                                                                          this.BackingupTypes));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkboxSelect = new WUL.Ctrls.GCheckBox();
            this.imgNew = new WUL.Ctrls.GImage();
            this.lbKindName = new WUL.Ctrls.GLabel();
            this.imgKindIcon = new WUL.Ctrls.GImage();
            ((ISupportInitialize)(this.imgNew)).BeginInit();
            ((ISupportInitialize)(this.imgKindIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.Location = new Point(0, 0);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Padding = new Padding(2, 0, 0, 0);
            this.checkboxSelect.Size = new Size(200, 68);
            this.checkboxSelect.Spacing = 0;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.checkboxSelect_CheckedChanged);
            // 
            // imgNew
            // 
            this.imgNew.Location = new Point(155, 15);
            this.imgNew.Name = "imgNew";
            this.imgNew.Size = new Size(32, 16);
            this.imgNew.SkinName = "NewFlagImg";
            // 
            // lbKindName
            // 
            this.lbKindName.AutoSize = true;
            this.lbKindName.Font = new Font("Tahoma", 9F);
            this.lbKindName.ForeColor = Color.FromArgb(74, 74, 74);
            this.lbKindName.Location = new Point(54, 26);
            this.lbKindName.MaximumSize = new Size(114, 38);
            this.lbKindName.MinimumSize = new Size(0, 38);
            this.lbKindName.Name = "lbKindName";
            this.lbKindName.Size = new Size(95, 38);
            this.lbKindName.Text = "gLabel1 gLabel1 gLabel1";
            this.lbKindName.SizeChanged += new EventHandler(this.lbKindName_SizeChanged);
            // 
            // imgKindIcon
            // 
            this.imgKindIcon.Location = new Point(28, 25);
            this.imgKindIcon.Name = "imgKindIcon";
            this.imgKindIcon.Size = new Size(20, 20);
            this.imgKindIcon.SkinName = "BRMessageSmallIcon";
            // 
            // BackupKindCheckBoxItem
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.GControls.Add(this.imgKindIcon);
            this.GControls.Add(this.imgNew);
            this.GControls.Add(this.lbKindName);
            this.GControls.Add(this.checkboxSelect);
            this.Name = "BackupKindCheckBoxItem";
            this.Size = new Size(200, 68);
            ((ISupportInitialize)(this.imgNew)).EndInit();
            ((ISupportInitialize)(this.imgKindIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private WUL.Ctrls.GCheckBox checkboxSelect;

        private WUL.Ctrls.GImage imgNew;

        private WUL.Ctrls.GLabel lbKindName;

        private WUL.Ctrls.GImage imgKindIcon;

        private BackupItemKind curKind;

        private bool flagVisible;

        /// <summary>
        /// Initial category, which UpdateSkin replaces according to curKind.
        /// </summary>
        private PrivateCategory types = PrivateCategory.PRIVATE_CAT_CONTACTS;

	}

    /// <summary>
    /// Immutable payload of BackupItemCheckedChanged; all three values are fixed at construction.
    /// </summary>
    public class BackupItemCheckedChangedEventArgs : EventArgs
    {
        public BackupItemCheckedChangedEventArgs(bool isChecked, BackupItemKind kind, ZALRELIN.Device.PrivateCategory types)
        {
            this.Checked = isChecked;
            this.Kind = kind;
            this.BackingupTypes = types;
        }

        public bool Checked { get; private set; }

        public BackupItemKind Kind { get; private set; }

        public ZALRELIN.Device.PrivateCategory BackingupTypes { get; private set; }
    }
}
