/*
 * A selectable row in a notes list view that shows a note's title, content preview and modified
 * time next to a checkbox. The constructor only stores the note, and OnLoad fills the labels
 * through LoadSMSThread. Selection changes show or hide a highlight image behind the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class NoteListItem : GCustomListViewItem
    {
        INoteItem noteItem;
        string contactStr;

        private IContainer components;
        private GCustomListViewSubItem Content;
        private GCheckBox checkBoxSelect;
        private GLabel lbRecevier;
        private GLabel lbContent;
        private GLabel lbDate;
        private GImage imgBkg;

        public NoteListItem(INoteItem thread)
        {
            InitializeComponent();
            noteItem = thread;
            // Stays hidden until the row is selected, because OnSelectedChanged mirrors the new
            // state onto it.
            imgBkg.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadSMSThread();
        }

        public void LoadSMSThread()
        {
            lbRecevier.Text = lbContent.Text = lbDate.Text = string.Empty;

            // Zero ticks is DateTime.MinValue, which is treated as no time, so a localized unknown
            // text is shown.
            lbDate.Text = noteItem.ModifiedTime.Ticks == 0 ? ML.GetText("INF_Unknown_Numbers", "N/A") : noteItem.ModifiedTime.ToString("yyyy/MM/dd HH:mm");

            lbRecevier.Text = noteItem.Title;
            // An empty title falls back to the cleaned summary, and then to the cleaned content if
            // that is still empty.
            if (string.IsNullOrEmpty(noteItem.Title))
            {
                lbRecevier.Text = CommonNewUtil.ReplaceNoteStringValue(noteItem.Summary);
            }
            // The content preview is cleaned the same way, and the label cuts it with an ellipsis.
            lbContent.Text = CommonNewUtil.ReplaceNoteStringValue(noteItem.Content);
            if (string.IsNullOrEmpty(lbRecevier.Text))
            {
                lbRecevier.Text = CommonNewUtil.ReplaceNoteStringValue(noteItem.Content);
            }


            // Recovered notes are drawn in orange across all three labels.
            if (noteItem.IsRecovered())
            {
                lbContent.ForeColor = lbDate.ForeColor = lbRecevier.ForeColor = Color.FromArgb(255, 120, 0);
            }
        }

        /// <summary>
        /// Supplies the designer's checkbox to the base class as this row's checkbox.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return checkBoxSelect;
        }

        public INoteItem Note
        {
            get
            {
                return noteItem;
            }
        }

        public string ThreadName
        {
            get
            {
                return contactStr;
            }
        }

        protected override void OnSelectedChanged(GCustomListSelectItemEventArgs e)
        {
            base.OnSelectedChanged(e);
            imgBkg.Visible = e.NewState;
        }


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
            this.Content = new GCustomListViewSubItem();
            this.lbDate = new GLabel();
            this.lbContent = new GLabel();
            this.lbRecevier = new GLabel();
            this.checkBoxSelect = new GCheckBox();
            this.imgBkg = new GImage();
            this.Content.SuspendLayout();
            ((ISupportInitialize)(this.imgBkg)).BeginInit();
            this.SuspendLayout();
            // 
            // Content
            // 
            this.Content.GControls.Add(this.lbDate);
            this.Content.GControls.Add(this.lbContent);
            this.Content.GControls.Add(this.lbRecevier);
            this.Content.GControls.Add(this.checkBoxSelect);
            this.Content.Name = "Content";
            this.Content.Width = 340;
            // 
            // lbDate
            // 
            this.lbDate.DockWithMargin = true;
            this.lbDate.Font = new Font("Tahoma", 8F);
            this.lbDate.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbDate.Location = new Point(215, 8);
            this.lbDate.Margin = new Padding(1, 8, 3, 3);
            this.lbDate.MaximumSize = new Size(110, 0);
            this.lbDate.MinimumSize = new Size(110, 14);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new Size(110, 20);
            this.lbDate.TabIndex = 1;
            this.lbDate.Text = "2015/02/02 15:15:15";
            this.lbDate.TextAlign = ContentAlignment.MiddleRight;
            this.lbDate.WordWrap = false;
            // 
            // lbContent
            // 
            this.lbContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbContent.AutoEllipsis = true;
            this.lbContent.DockWithMargin = true;
            this.lbContent.Font = new Font("Tahoma", 9.5F);
            this.lbContent.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbContent.Location = new Point(50, 30);
            this.lbContent.Margin = new Padding(1, 0, 0, 2);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new Size(275, 20);
            this.lbContent.TabIndex = 3;
            this.lbContent.Text = "你这个鸟人，你老婆又让你回家了...";
            this.lbContent.TextAlign = ContentAlignment.BottomLeft;
            this.lbContent.WordWrap = false;
            // 
            // lbRecevier
            // 
            this.lbRecevier.AutoEllipsis = true;
            this.lbRecevier.DockWithMargin = true;
            this.lbRecevier.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.lbRecevier.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbRecevier.Location = new Point(50, 8);
            this.lbRecevier.Margin = new Padding(1, 8, 3, 3);
            this.lbRecevier.MaximumSize = new Size(130, 0);
            this.lbRecevier.MinimumSize = new Size(115, 14);
            this.lbRecevier.Name = "lbRecevier";
            this.lbRecevier.Size = new Size(130, 20);
            this.lbRecevier.Text = "示例";
            this.lbRecevier.TextAlign = ContentAlignment.MiddleLeft;
            this.lbRecevier.WordWrap = false;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.ContentLayout = ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Cursor = Cursors.Default;
            this.checkBoxSelect.Location = new Point(0, 7);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new Size(36, 47);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 1;
            this.checkBoxSelect.TabStop = true;
            // 
            // imgBkg
            // 
            this.imgBkg.Location = new Point(0, 0);
            this.imgBkg.Name = "imgBkg";
            this.imgBkg.Size = new Size(340, 60);
            this.imgBkg.SkinName = "ItemSelectedImage2";
            // 
            // NoteListItem
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ForeColor = Color.FromArgb(71, 71, 71);
            this.GControls.Add(this.imgBkg);
            this.GControls.Add(this.Content);
            this.Name = "BRNotesItem";
            this.Size = new Size(364, 60);
            this.SubItems.Add(this.Content);
            this.View = View.Details;
            this.Content.ResumeLayout(false);
            ((ISupportInitialize)(this.imgBkg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
