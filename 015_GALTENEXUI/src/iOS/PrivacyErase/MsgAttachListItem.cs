/*
 * Shows one message attachment as a thumbnail tile in a photo-style list. The tile carries the
 * attachment's file name, or its title when the name is empty, a cover skin, and a check mark in
 * large-icon view. OnLoad fills in the name and cover and decides whether a real thumbnail is
 * wanted. BuildThumbnail then reads the attachment's bytes, rotates and clips them into a
 * thumbnail file, and points FileName at it. The designer's check box is handed to the base class
 * through InitCheckBox, and its changes drive the check-mark image. Recovered attachments get an
 * orange name.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.IO;
	using System.Diagnostics;
	
	using Ctrls = WUL.Ctrls;
	using Forms = WUL.Forms;
	using ZALRELIN = global::ZALRELIN;
	
	using GALTENEX.UI.Utils;
	
	[ToolboxItem(false)]
	class MsgAttachListItem : Ctrls.GPhotoItem
	{
		private IContainer components;
		private ZALRELIN.Device.IAttachment attach;
		
		private string thumbImgPath;
		private string shortFileName;
		/// <summary>
		/// Set in LoadItemInfo and cleared on the first BuildThumbnail, so the attachment is read
		/// at most once after each load.
		/// </summary>
		private bool loadImageThumb;
		private WUL.Ctrls.GImage imgChecked;
		
		private WUL.Ctrls.GLabel lbMediaName;
		private WUL.Ctrls.GImage imgVideoFlag;
		private WUL.Ctrls.GPanel pnlBottomBkg;
		private WUL.Ctrls.GCheckBox checkBoxSelect;
		
		public MsgAttachListItem(ZALRELIN.Device.IAttachment attach)
		{
			this.InitializeComponent();
			this.attach = attach;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			LoadItemInfo(this.attach);
		}
		

		private void LoadItemInfo(ZALRELIN.Device.IAttachment media)
		{
			this.Text = string.Empty;
			if (media == null)
			{
				return;
			}
			
			shortFileName = media.FileName;
			if (string.IsNullOrEmpty(shortFileName))
			{
				shortFileName = media.Title;
			}
			
			this.lbMediaName.Text = shortFileName;

			try
			{
				this.CoverSkin = CommonNewUtil.GetMediaThumbnail(media);
				// A real thumbnail is built only for message attachments, or when the helper fell
				// back to the generic photo skin. If the helper throws, the flag keeps its default
				// of false and the unknown skin is used.
				loadImageThumb = media.MediaType == ZALRELIN.Device.MediaType.MsgAttach || this.CoverSkin == "PhotoDefaultImage";
			}
			catch
			{
				this.CoverSkin = "UnKnownDefaultImage";
			}
			
			this.imgVideoFlag.Visible = false;
			
			SetCheckedFlagStatus(); 
			if(ZALRELIN.Device.IRecoveryDataItemHelper.IsRecovered(media))
			{
				this.lbMediaName.ForeColor = Color.FromArgb(255,120,0);
			}
		}
		
		private void SetCheckedFlagStatus()
		{
			// The check mark shows only in large-icon view and only while the item is checked.
			this.imgChecked.Visible = this.View == System.Windows.Forms.View.LargeIcon && this.Checked;
		}

		protected override void BuildThumbnail()
		{
			if (loadImageThumb)
			{
				loadImageThumb = false;
				thumbImgPath = CommonNewUtil.GetThumbPath(shortFileName);
				// With no owning view nothing is read, but thumbImgPath is already set and is
				// still passed to FileName below.
				if (this.Owner != null)
				{
					Stream stream = null;
					try
					{
						stream = new MemoryStream(32000);
						
						// Decoding happens only when the read reports done and the stream holds
						// bytes. An empty result leaves no new thumbnail file.
						if (ZALRELIN.Device.IFileMediaHelper.Read(attach, stream, null, null).WaitDone() && stream.Length > 0)
						{
							stream.Position = 0;
							// Copying the decoded image into its own Bitmap gives a bitmap that is
							// rotated and then clipped to 120 pixels into the thumbnail file. Both
							// images are released when the block ends.
							using (Image decoded = Image.FromStream(stream))
							using (Bitmap image = new Bitmap(decoded))
							{
								CommonNewUtil.RotateImg(image);
								CommonNewUtil.ClipSourceImg(image, 120, thumbImgPath);
								this.FileName = thumbImgPath;
							}
						}
					}
					catch (System.Exception ex)
					{
						try
						{
							// Removes any file left at the thumbnail path by a failed read or
							// decode. Errors from the delete itself are ignored so that the trace
							// still runs.
							File.Delete(thumbImgPath);
						}
						catch
						{
						}
						
						Trace.WriteLine("GetThumbnail error:" + ex.Message);
					}
					finally
					{
						if (stream != null)
						{
							stream.Dispose();
						}
					}
				}
			}

			// This runs on every call, so later rebuilds reuse the stored path without reading the
			// attachment again.
			if (!string.IsNullOrEmpty(thumbImgPath))
			{
				this.FileName = thumbImgPath;
			}
			base.BuildThumbnail();
		}

		protected override Ctrls.GCheckBox InitCheckBox()
		{
			return this.checkBoxSelect;
		}
		
		void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			this.SetCheckedFlagStatus();
		}

		
		
		protected override void DrawIconBorder(Forms.SkinPaintEventArgs e, Rectangle rect, int iconBorder, Color clrBorder)
		{
			base.DrawIconBorder(e, rect, iconBorder, clrBorder);
			// The shared border is drawn over the base border using the item's hot, selected and
			// pressed states.
			CommonNewUtil.PaintBorder(rect, e.Graphics, this.Hot, this.Selected, this.Pressed, false);
		}
		
		protected override void OnPaintIconImage(Forms.SkinPaintEventArgs e, Rectangle iconRect, Padding iconPadding)
		{
			base.OnPaintIconImage(e, iconRect, iconPadding);
			CommonNewUtil.PaintBorder(iconRect, e.Graphics, this.Hot, base.Selected, this.Pressed, false);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// A left click toggles the check only in large-icon view and only while the check box
			// is enabled.
			if ((e.Button == MouseButtons.Left)&& this.checkBoxSelect.Enabled && this.View == System.Windows.Forms.View.LargeIcon)
			{
				this.Checked = !this.Checked;
			}
		}
		public ZALRELIN.Device.IAttachment Attach
		{
			get{return this.attach;}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The check box starts hidden, and its CheckedChanged is the only event wired here.
		/// </summary>
		private void InitializeComponent() {
			this.lbMediaName = new WUL.Ctrls.GLabel();
			this.imgChecked = new WUL.Ctrls.GImage();
			this.imgVideoFlag = new WUL.Ctrls.GImage();
			this.pnlBottomBkg = new WUL.Ctrls.GPanel();
			this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.imgChecked)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgVideoFlag)).BeginInit();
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
			// imgVideoFlag
			// 
			this.imgVideoFlag.Location = new System.Drawing.Point(3, 3);
			this.imgVideoFlag.Name = "imgVideoFlag";
			this.imgVideoFlag.Size = new System.Drawing.Size(13, 9);
			this.imgVideoFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgVideoFlag.SkinName = "BRVideoSign";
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
			this.checkBoxSelect.Location = new System.Drawing.Point(219, 67);
			this.checkBoxSelect.Name = "checkBoxSelect";
			this.checkBoxSelect.Size = new System.Drawing.Size(16, 16);
			this.checkBoxSelect.TabStop = true;
			this.checkBoxSelect.Visible = false;
			this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// BRMsgAttachListItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.GControls.Add(this.imgChecked);
			this.GControls.Add(this.imgVideoFlag);
			this.GControls.Add(this.pnlBottomBkg);
			this.GControls.Add(this.checkBoxSelect);
			this.Name = "BRMsgAttachListItem";
			this.Size = new System.Drawing.Size(137, 120);
			((System.ComponentModel.ISupportInitialize)(this.imgChecked)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgVideoFlag)).EndInit();
			this.pnlBottomBkg.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
