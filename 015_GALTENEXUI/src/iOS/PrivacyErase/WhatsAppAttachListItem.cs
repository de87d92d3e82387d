/*
 * Shows one attachment as a selectable thumbnail tile in a photo grid. OnLoad fills the name label
 * and cover skin from the attachment. It also sets a one-shot flag that makes the first
 * BuildThumbnail call read the attachment bytes, rotate and clip them into a thumbnail file, and
 * point the base at that file. The check state lives in a hidden checkbox that the base gets
 * through InitCheckBox. Its CheckedChanged event shows or hides the check overlay, and a left
 * click in large-icon view toggles it.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Security;
    using System.Windows.Forms;
    using GALTENEX.UI.Utils;
    using WUL.Core;
    using WUL.Ctrls;
    using WUL.Forms;
    using WUL.Localization;
    using ZALRELIN.Device;

    [ToolboxItem(false)]
    internal class WhatsAppAttachListItem : GPhotoItem
    {
        private IAttachment attach;
        private string thumbImgPath;
        private string shortFileName;
        /// <summary>
        /// Set by LoadItemInfo and cleared by the first BuildThumbnail, so the attachment is
        /// decoded at most once per item.
        /// </summary>
        private bool loadImageThumb;
        private IContainer components;
        private GImage imgChecked;
        private GLabel lbMediaName;
        private GImage imgVideoFlag;
        private GPanel pnlBottomBkg;
        private GCheckBox checkBoxSelect;

        public WhatsAppAttachListItem(IAttachment attach)
        {
            this.InitializeComponent();
            this.attach = attach;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.LoadItemInfo(this.attach);
        }

        private void LoadItemInfo(IAttachment media)
        {
            // Falls back to the Title when the FileName is null or empty, so the label and the
            // thumbnail path have a name to work from.
            this.Text = string.Empty;
            if (media != null)
            {
                this.shortFileName = ((IFileMedia) media).FileName;
                if (string.IsNullOrEmpty(this.shortFileName))
                {
                    this.shortFileName = ((IRenamableTitledObject) media).Title;
                }
                this.lbMediaName.Text = this.shortFileName;
                try
                {
                    base.CoverSkin = CommonNewUtil.GetMediaThumbnail(media);
                    // Decoding is requested for Attachment-type media or when only the generic
                    // photo cover was found. If GetMediaThumbnail throws, the flag stays false and
                    // the unknown cover is kept.
                    this.loadImageThumb = (((IBaseMedia) media).MediaType == MediaType.Attachment) || (base.CoverSkin == "PhotoDefaultImage");
                }
                catch
                {
                    base.CoverSkin = "UnKnownDefaultImage";
                }
                this.imgVideoFlag.Visible = false;
                this.SetCheckedFlagStatus();
                // Recovered attachments get a distinct name colour.
                if (IRecoveryDataItemHelper.IsRecovered((IRecoveryDataItem) media))
                {
                    this.lbMediaName.ForeColor = Color.FromArgb(0xff, 120, 0);
                }
            }
        }

        private void SetCheckedFlagStatus()
        {
            // The overlay appears only in large-icon view, so checks stay hidden in the other
            // views.
            this.imgChecked.Visible = (base.View == View.LargeIcon) && base.Checked;
        }

        protected override void BuildThumbnail()
        {
            if (this.loadImageThumb)
            {
                this.loadImageThumb = false;
                this.thumbImgPath = CommonNewUtil.GetThumbPath(this.shortFileName);

                // Runs only when the item belongs to a GPhotoView, because the thumbnail size is
                // read from that owner.
                IAsyncTask task = null;
                if (base.Owner != null)
                {
                    try
                    {
                        using (Stream stream = new MemoryStream(0x7d00))
                        {
                            Size thumbSize = ((GPhotoView) base.Owner).ThumbSize;
                            task = IFileMediaHelper.Read(this.attach, stream, null, null);
                            // Goes on only if a read task was returned, WaitDone reports success
                            // and some bytes were written.
                            if (((task != null) && task.WaitDone()) && (stream.Length > 0L))
                            {
                                // Read leaves the position at the end, so the stream is rewound
                                // before decoding.
                                stream.Position = 0L;
                                using (Image source = Image.FromStream(stream))
                                using (Bitmap image = new Bitmap(source))
                                {
                                    CommonNewUtil.RotateImg(image);
                                    CommonNewUtil.ClipSourceImg(image, 120, this.thumbImgPath);
                                }
                                base.FileName = this.thumbImgPath;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Removes any partly written thumbnail file. Delete errors are swallowed
                        // so the trace line still runs.
                        try
                        {
                            File.Delete(this.thumbImgPath);
                        }
                        catch
                        {
                        }
                        Trace.WriteLine("GetThumbnail error:" + exception.Message);
                    }
                    finally
                    {
                        task = null;
                    }
                }
            }
            // Later calls skip decoding but reuse the path made on the first pass.
            if (!string.IsNullOrEmpty(this.thumbImgPath))
            {
                base.FileName = this.thumbImgPath;
            }
            base.BuildThumbnail();
        }

        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.SetCheckedFlagStatus();
        }

        protected override void DrawIconBorder(SkinPaintEventArgs e, Rectangle rect, int iconBorder, Color clrBorder)
        {
            base.DrawIconBorder(e, rect, iconBorder, clrBorder);
            // Draws the custom border over the base output, using the hover, selected and pressed
            // states.
            CommonNewUtil.PaintBorder(rect, e.Graphics, base.Hot, base.Selected, base.Pressed, false);
        }

        protected override void OnPaintIconImage(SkinPaintEventArgs e, Rectangle iconRect, Padding iconPadding)
        {
            base.OnPaintIconImage(e, iconRect, iconPadding);
            CommonNewUtil.PaintBorder(iconRect, e.Graphics, base.Hot, base.Selected, base.Pressed, false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Clicking anywhere on the tile toggles the check, but only in large-icon view and
            // while the hidden checkbox is enabled.
            if (((e.Button == MouseButtons.Left) && this.checkBoxSelect.Enabled) && (base.View == View.LargeIcon))
            {
                base.Checked = !base.Checked;
            }
        }

        public IAttachment Attach
        {
            get
            {
                return this.attach;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The selection checkbox is created invisible, and its CheckedChanged event drives the
        /// check overlay.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbMediaName = new GLabel();
            this.imgChecked = new GImage();
            this.imgVideoFlag = new GImage();
            this.pnlBottomBkg = new GPanel();
            this.checkBoxSelect = new GCheckBox();
            ((ISupportInitialize) this.imgChecked).BeginInit();
            ((ISupportInitialize) this.imgVideoFlag).BeginInit();
            this.pnlBottomBkg.SuspendLayout();
            base.SuspendLayout();
            this.lbMediaName.AutoEllipsis = true;
            this.lbMediaName.EllipsisPosition = EllipsisPosition.End;
            this.lbMediaName.ForeColor = Color.White;
            this.lbMediaName.Location = new Point(0, 5);
            this.lbMediaName.Name = "lbMediaName";
            this.lbMediaName.Size = new Size(0x73, 0x12);
            this.lbMediaName.TextAlign = ContentAlignment.BottomLeft;
            this.imgChecked.Location = new Point(0x6b, 3);
            this.imgChecked.Name = "imgChecked";
            this.imgChecked.Size = new Size(0x10, 0x10);
            this.imgChecked.SkinName = "MVPCheckStatusImg";
            this.imgVideoFlag.Location = new Point(3, 3);
            this.imgVideoFlag.Name = "imgVideoFlag";
            this.imgVideoFlag.Size = new Size(13, 9);
            this.imgVideoFlag.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgVideoFlag.SkinName = "BRVideoSign";
            this.pnlBottomBkg.BackgroundSkin = "IconBottomBkg";
            this.pnlBottomBkg.GControls.Add(this.lbMediaName);
            this.pnlBottomBkg.Location = new Point(4, 0x60);
            this.pnlBottomBkg.Name = "pnlBottomBkg";
            this.pnlBottomBkg.Size = new Size(0x76, 0x1a);
            this.checkBoxSelect.Location = new Point(0xdb, 0x43);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new Size(0x10, 0x10);
            this.checkBoxSelect.TabStop = true;
            this.checkBoxSelect.Visible = false;
            this.checkBoxSelect.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.ForeColor = Color.FromArgb(0x4d, 0x4d, 0x4d);
            base.GControls.Add(this.imgChecked);
            base.GControls.Add(this.imgVideoFlag);
            base.GControls.Add(this.pnlBottomBkg);
            base.GControls.Add(this.checkBoxSelect);
            base.Name = "BRMsgAttachListItem";
            base.Size = new Size(0x89, 120);
            ((ISupportInitialize) this.imgChecked).EndInit();
            ((ISupportInitialize) this.imgVideoFlag).EndInit();
            this.pnlBottomBkg.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
