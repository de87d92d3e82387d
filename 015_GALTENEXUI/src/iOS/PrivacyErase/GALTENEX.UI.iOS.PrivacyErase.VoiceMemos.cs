/*
 * Renders one recording as a tile with a generic audio cover and a bottom label showing its file
 * name, or its title when the name is empty; recovered recordings get an orange label. A
 * check-mark image mirrors the check box, but only in large-icon view. The check box is handed to
 * the base item through InitCheckBox, and its CheckedChanged refreshes the mark. A left click
 * toggles the check when the box is enabled in large-icon view, and both border paint overrides
 * add a border from a shared helper based on the hot, selected and pressed state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WUL.Ctrls;
using WUL.Forms;

using ZALRELIN.Device;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class VoiceMemoListItem : GPhotoItem
    {
        /// <summary>
        /// The recording this tile represents; the owning page reads it through VoiceMemo.
        /// </summary>
        private IRecordingMedia voicememoItem = null;

        IContainer components;
        private GImage imgChecked;
        private GLabel lbMediaName;
        private GPanel pnlBottomBkg;
        private GCheckBox checkBoxSelect;
        /// <summary>
        /// The text shown in the label: the file name, or the title as a fallback.
        /// </summary>
        private string shortFileName;

        public VoiceMemoListItem(IRecordingMedia voicememoItem)
        {
            InitializeComponent();
            this.voicememoItem = voicememoItem;

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Item info is filled in at load rather than in the constructor, after the designer
            // controls exist.
            LoadItemInfo(voicememoItem);
        }

        void LoadItemInfo(IRecordingMedia media)
        {
            // A null recording leaves the tile with empty text and default visuals.
            this.Text = string.Empty;
            if (media == null)
                return;
            this.shortFileName = media.FileName;
            if ( String.IsNullOrEmpty( this.shortFileName ) )
                this.shortFileName = media.Title;
            this.lbMediaName.Text = shortFileName;
            this.CoverSkin = "AudioDefaultImage";

            this.SetCheckedFlagStatus();          

            if ( media.IsRecovered() )
            {
                this.lbMediaName.ForeColor = System.Drawing.Color.FromArgb( 0xFF , 0x78 , 00 );
            }
        }

        private void SetCheckedFlagStatus()
        {
            // Both conditions must hold: in any other view, or when unchecked, the mark is hidden.
            this.imgChecked.Visible = (this.View == System.Windows.Forms.View.LargeIcon && this.Checked);
        }

        /// <summary>
        /// Supplies the designer-made check box to the base item, so its check state is what
        /// Checked works with.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return checkBoxSelect;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedFlagStatus();
        }

        protected override void DrawIconBorder(SkinPaintEventArgs e, Rectangle rect, int iconBorder, Color clrBorder)
        {
            base.DrawIconBorder(e, rect, iconBorder, clrBorder);
            CommonNewUtil.PaintBorder(rect, e.Graphics, this.Hot, this.Selected, this.Pressed, false);
        }

        protected override void OnPaintIconImage(SkinPaintEventArgs e, Rectangle iconRect, Padding iconPadding)
        {
            base.OnPaintIconImage(e, iconRect, iconPadding);
            CommonNewUtil.PaintBorder(iconRect, e.Graphics, this.Hot, this.Selected, this.Pressed, false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Clicking anywhere on the tile toggles the check, but only in large-icon view and
                // while the check box is enabled.
                if (this.checkBoxSelect.Enabled && this.View == View.LargeIcon)
                    this.Checked = !this.Checked;
            }
        }

        public IRecordingMedia VoiceMemo
        {
            get 
            {
                return this.voicememoItem; 
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region VS auto generated code
        private void InitializeComponent()
        {
            this.lbMediaName = new WUL.Ctrls.GLabel();
            this.imgChecked = new WUL.Ctrls.GImage();
            this.pnlBottomBkg = new WUL.Ctrls.GPanel();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgChecked)).BeginInit();
            this.pnlBottomBkg.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMediaName
            // 
            this.lbMediaName.AutoEllipsis = true;
            this.lbMediaName.EllipsisPosition = WUL.Ctrls.EllipsisPosition.Middle;
            this.lbMediaName.ForeColor = System.Drawing.Color.White;
            this.lbMediaName.Location = new System.Drawing.Point(0, 5);
            this.lbMediaName.Name = "lbMediaName";
            this.lbMediaName.Size = new System.Drawing.Size(115, 18);
            this.lbMediaName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imgChecked
            // 
            this.imgChecked.Location = new System.Drawing.Point(107, 3);
            this.imgChecked.Name = "imgChecked";
            this.imgChecked.Size = new System.Drawing.Size(16, 16);
            this.imgChecked.SkinName = "MVPCheckStatusImg";
            // 
            // pnlBottomBkg
            // 
            this.pnlBottomBkg.BackgroundSkin = "IconBottomBkg";
            this.pnlBottomBkg.GControls.Add(this.lbMediaName);
            this.pnlBottomBkg.Location = new System.Drawing.Point(4, 96);
            this.pnlBottomBkg.Name = "pnlBottomBkg";
            this.pnlBottomBkg.Size = new System.Drawing.Size(118, 26);
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.Location = new System.Drawing.Point(337, 65);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(16, 16);
            this.checkBoxSelect.TabStop = true;
            this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // BRVoiceMemosListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.GControls.Add(this.imgChecked);
            this.GControls.Add(this.pnlBottomBkg);
            this.GControls.Add(this.checkBoxSelect);
            this.Name = "BRVoiceMemosListItem";
            this.Size = new System.Drawing.Size(152, 120);
            ((System.ComponentModel.ISupportInitialize)(this.imgChecked)).EndInit();
            this.pnlBottomBkg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
