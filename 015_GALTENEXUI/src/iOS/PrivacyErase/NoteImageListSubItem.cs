/*
 * Builds the list item for one note attachment. LoadImage reads the attachment into memory,
 * decodes and rotates it, scales it so its shorter side is 150 pixels, and sizes the item to the
 * picture box. When the read fails, yields no bytes or any step throws, the item becomes 120x120
 * with a thumbnail skin instead.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    public class NoteImageListSubItem : GCustomListItem
    {
        private IContainer components;
        private GImage attactImg;

        public NoteImageListSubItem()
        {
            InitializeComponent();
        }

        public void LoadImage(INoteAttachment noteAttachment)
        {
            try
            {
                using (System.IO.Stream imgStream = new System.IO.MemoryStream())
                {
                    // The read must report success and produce bytes, or else the thumbnail path
                    // is taken.
                    if (noteAttachment.Read(imgStream, null, null).WaitDone() && imgStream.Length > 0)
                    {
                        Image src = Image.FromStream(imgStream);
                        CommonNewUtil.RotateImg(src as Bitmap);
                        int imgWidth = src.Width;
                        int imgHeight = src.Height;
                        Bitmap img = null;
                        int imgSize = 150;
                        // The aspect ratio is kept with integer math: 600x300 gives 300x150, and
                        // 300x600 gives 150x300.
                        if (imgWidth > imgHeight)
                        {
                            img = new Bitmap(src, imgWidth * imgSize / imgHeight, imgSize);
                        }
                        else
                        {
                            img = new Bitmap(src, imgSize, imgHeight * imgSize / imgWidth);
                        }
                        attactImg.Image = img;
                        // This Height is what NoteDetailShowControl uses to place the next item
                        // below this one.
                        this.Size = attactImg.Size;
                    }
                    else
                    {
                        this.Size = new Size(120, 120);
                        attactImg.Size = this.Size;
                        attactImg.SkinName = CommonNewUtil.GetMediaThumbnail(noteAttachment); //--默认图片
                    }
                }
            }
            catch
            {
                // This is the same fallback as above, applied for any exception, such as
                // undecodable image data.
                this.Size = new Size(120, 120);
                attactImg.Size = this.Size;
                attactImg.SkinName = CommonNewUtil.GetMediaThumbnail(noteAttachment);  //--默认图片
            }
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
            this.attactImg = new GImage();
            ((ISupportInitialize)(this.attactImg)).BeginInit();
            this.SuspendLayout();
            // 
            // attactImg
            // 
            this.attactImg.Location = new Point(0, 0);
            this.attactImg.Name = "attactImg";
            this.attactImg.Padding = new Padding(5);
            this.attactImg.Size = new Size(200, 189);
            this.attactImg.SizeMode = PictureBoxSizeMode.Zoom;
            this.attactImg.TabIndex = 2;
            // 
            // NoteImageListSubItem
            // 
            this.AutoScaleDimensions = new SizeF(0F, 0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.GControls.Add(this.attactImg);
            this.Name = "BRNotesImageItem";
            this.Size = new Size(257, 241);
            ((ISupportInitialize)(this.attactImg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
