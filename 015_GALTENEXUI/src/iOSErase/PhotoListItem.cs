/*
 * Shows one device photo or video as a selectable tile in a list. The constructor stores the media
 * object. On load, videos get a duration label, a video badge and a video placeholder skin, while
 * photos get a photo placeholder. When the base class builds the thumbnail, the item fetches a
 * 150x150 thumbnail once per load, clips it to a file and passes that path to the base as
 * FileName. Left clicks toggle Checked, and the checkbox's CheckedChanged event keeps the
 * imgChecked overlay in step.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using ZALRELIN.Device;

using WUL.Ctrls;
using WUL.Forms;
using GALTENEX.Upd;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOSErase
{
    [ToolboxItem(false)]
    internal class PhotoListItem : GPhotoItem
    {
        /// <summary>
        /// Path of the clipped thumbnail file; empty until GetPhotoThumb succeeds.
        /// </summary>
        private string thumbImgPath;
        /// <summary>
        /// Set on the first BuildThumbnail call, so the fetch runs at most once per load even when
        /// it fails; LoadItemInfo clears it.
        /// </summary>
        private bool isLoadThumb;
        private IPhoto photo;

        private System.ComponentModel.IContainer components;
        private GImage imgChecked;
        private GLabel lbMediaName;
        private GPanel pnlBottomBkg;
        private GCheckBox checkBoxSelect;
        private GImage imgVideoFlag;

        public PhotoListItem(IPhoto photo)
        {
            InitializeComponent();
            this.photo = photo;
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadItemInfo();
        }

        private void LoadItemInfo()
        {
            if (photo != null)
            {
                if (photo.MediaType == MediaType.Video)
                {
                    pnlBottomBkg.Visible = imgVideoFlag.Visible = true;
                    // The cast to IPlayableMedia means any item typed as Video must implement it;
                    // the duration is rounded to whole seconds, so 125.6 becomes 126 and shows as
                    // 02:06.
                    lbMediaName.Text = FormatDuration((int)Math.Round(((IPlayableMedia)photo).Duration));
                    this.CoverSkin = "VideoDefaultImage";
                }
                else
                {
                    pnlBottomBkg.Visible = imgVideoFlag.Visible = false;
                    this.CoverSkin = "PhotoDefaultImage";
                }
            }
            // The negative position puts the checkbox outside the 133x120 tile, so the imgChecked
            // overlay is what shows the state.
            checkBoxSelect.Location = new Point(-6, -105);
            SetCheckedFlagStatus();

            isLoadThumb = false;
        }

        private void SetCheckedFlagStatus()
        {
            imgChecked.Visible = this.Checked;
        }


        protected override void BuildThumbnail()
        {
            // An item with no owner, or a disposed owner, builds nothing.
            if (this.Owner != null && !this.Owner.IsDisposed)
            {
                if (!isLoadThumb)
                {
                    isLoadThumb = true;
                    if (string.IsNullOrEmpty(thumbImgPath))
                    {
                        GetPhotoThumb();
                    }
                    // GetPhotoThumb blocks, so the owner may have been cleared meanwhile;
                    // returning here skips both FileName and the base build.
                    if (this.Owner == null)
                    {
                        return;
                    }
                }
                // After a failed fetch the path stays empty and FileName is left unchanged.
                if (!string.IsNullOrEmpty(thumbImgPath))
                {
                    this.FileName = thumbImgPath;
                }
                base.BuildThumbnail();
            }
        }

        /// <summary>
        /// Hands the designer-created checkbox to the base class as this item's checkbox.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return checkBoxSelect;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A left click anywhere on the tile flips Checked, unless the checkbox is disabled.
            if (e.Button == System.Windows.Forms.MouseButtons.Left
                && checkBoxSelect.Enabled)
            {
                this.Checked = !this.Checked;
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedFlagStatus();
        }

        protected override void OnPaintIconImage(SkinPaintEventArgs e, System.Drawing.Rectangle iconRect, Padding iconPadding)
        {
            base.OnPaintIconImage(e, iconRect, iconPadding);
            CommonNewUtil.PaintBorder(iconRect, e.Graphics, this.Hot, this.Selected, this.Pressed, false);
        }


        protected override void DrawIconBorder(SkinPaintEventArgs e, Rectangle rect, int iconBorder, Color clrBorder)
        {
            base.DrawIconBorder(e, rect, iconBorder, clrBorder);
            CommonNewUtil.PaintBorder(rect, e.Graphics, this.Hot, this.Selected, this.Pressed, false);
        }

        private void GetPhotoThumb()
        {
            if (photo != null)
            {
                try
                {                    
                    using (Stream ms = new MemoryStream())
                    {
                        // WaitDone waits for the thumbnail request; a true result with an empty
                        // stream still counts as no thumbnail.
                        if (IFileMediaHelper.GetThumbnail(photo, ms, new System.Drawing.Size(150, 150), null, null).WaitDone()
                            && ms.Length > 0)
                        {
                            // Writing left the stream at its end, and Image.FromStream reads from
                            // the current position.
                            ms.Position = 0;
                            using (var sourceImg = Image.FromStream(ms))
                            {
                                // The cache path comes from the photo's file name, and the image
                                // is clipped to 120 before being written there.
                                thumbImgPath = CommonNewUtil.GetThumbPath(photo.FileName); 
                                CommonNewUtil.ClipSourceImg(sourceImg, 120, thumbImgPath);
                            }
                        }
                        ms.Close();
                        ms.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // Errors are only traced, so thumbImgPath stays empty and BuildThumbnail
                    // leaves FileName as it was.
                    Trace.WriteLine("<SE_Attach> img GetThumbnail error:" + e.Message);
                }
            }
        }

        public IPhoto Photo
        {
            get { return photo; }
        }

        /// <summary>
        /// Hours appear only when nonzero, and under a minute the minutes field is a single 0: 45
        /// gives "0:45", 125 gives "02:05" and 3725 gives "01:02:05".
        /// </summary>
        private string FormatDuration(int seconds)
        {
            string result = string.Empty;
            int minSeconds = seconds % 60;
            int minutes = seconds / 60;

            int hours = minutes / 60;
            int min = minutes % 60;
            if (hours == 0)
            {
                if (min != 0)
                {
                    result = string.Format("{0:D2}:{1:D2}", min, minSeconds);
                }
                else
                {
                    result = string.Format("0:{0:D2}", minSeconds);
                }
            }
            else
            {
                result = string.Format("{0:D2}:{1:D2}:{2:D2}", hours, min, minSeconds);
            }

            return result;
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
            this.lbMediaName = new WUL.Ctrls.GLabel();
            this.pnlBottomBkg = new WUL.Ctrls.GPanel();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.imgChecked = new WUL.Ctrls.GImage();
            this.imgVideoFlag = new WUL.Ctrls.GImage();
            this.pnlBottomBkg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideoFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // lbMediaName
            // 
            this.lbMediaName.ForeColor = System.Drawing.Color.White;
            this.lbMediaName.Location = new System.Drawing.Point(0, 5);
            this.lbMediaName.Name = "lbMediaName";
            this.lbMediaName.Size = new System.Drawing.Size(115, 18);
            this.lbMediaName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.checkBoxSelect.AutoSize = true;
            this.checkBoxSelect.Location = new System.Drawing.Point(256, 40);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(16, 16);
            this.checkBoxSelect.TabStop = true;
            this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // imgChecked
            // 
            this.imgChecked.Location = new System.Drawing.Point(107, 3);
            this.imgChecked.Name = "imgChecked";
            this.imgChecked.Size = new System.Drawing.Size(16, 16);
            this.imgChecked.SkinName = "MVPCheckStatusImg";
            // 
            // imgVideoFlag
            // 
            this.imgVideoFlag.Location = new System.Drawing.Point(4, 3);
            this.imgVideoFlag.Name = "imgVideoFlag";
            this.imgVideoFlag.Size = new System.Drawing.Size(13, 9);
            this.imgVideoFlag.SkinName = "BRVideoSign";
            this.imgVideoFlag.TabIndex = 1;
            // 
            // PhotoOrAttachListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.GControls.Add(this.imgChecked);
            this.GControls.Add(this.pnlBottomBkg);
            this.GControls.Add(this.checkBoxSelect);
            this.GControls.Add(this.imgVideoFlag);
            this.Name = "PhotoOrAttachListItem";
            this.Size = new System.Drawing.Size(133, 120);
            this.pnlBottomBkg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideoFlag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
