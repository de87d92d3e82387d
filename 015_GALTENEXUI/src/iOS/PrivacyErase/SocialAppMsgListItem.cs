/*
 * Shows one chat-message bubble that holds either the message text or one of its attachments,
 * docked right for outgoing messages and left for incoming ones. The constructor picks the text
 * and padding. OnLoad sets colours, side and skin, and either a placeholder attachment icon or a
 * provisional text label. The first OnAfterPaintControls does the final layout: it chooses a
 * single-line or wrapped label for text, or reads a photo on a thread-pool thread, makes a
 * thumbnail and applies it back on the UI thread. AfterSizeChanged is raised after text layout and
 * after a photo thumbnail loads, so the owner can relayout.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

using WUL.Forms;
using WUL.Ctrls;

using ZALRELIN.UI;
using ZALRELIN.UI.Utils;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	[ToolboxItem(false)]
	public class SocialAppMsgListItem : GCustomListItem
	{
		/// <summary>
		/// Content box for attachments shown as an icon plus name. The bubble's padding is added on
		/// top, so with item padding 10+10 the item height becomes 180.
		/// </summary>
		readonly Size normalAttachSize = new Size(140, 160);
		private IMsgItem message;
		private string content;
		/// <summary>
		/// -1 marks a text item. Any other value is a position among valid attachments, counted
		/// from the last one (see GetAttach).
		/// </summary>
		private int attachIndex;
		
		/// <summary>
		/// Longest edge, in pixels, of a photo thumbnail; used by GetNeedSize.
		/// </summary>
		const int ImgAttachSize = 150;
		
		/// <summary>
		/// Makes the detail layout in OnAfterPaintControls run on the first paint only.
		/// </summary>
		private bool isLoadDetails;
		/// <summary>
		/// Set in OnLoad when the attachment only got the default photo skin, so the real picture
		/// must be read later.
		/// </summary>
		private bool needLoadImage;
		
		public event EventHandler AfterSizeChanged;
		/// <summary>
		/// True for the five outgoing send states; any other state counts as a received message.
		/// </summary>
		public static bool IsSendByMe(IMsgItem sms)
		{
			return sms.SendState == SmsSendState.Sending || sms.SendState == SmsSendState.SendFail
				|| sms.SendState == SmsSendState.SendSuccess || sms.SendState == SmsSendState.Unsent
				|| sms.SendState == SmsSendState.Sent;
		}
		
		public SocialAppMsgListItem(IMsgItem message, string text, int attachIndex, int parentWidth)
		{
			InitializeComponent();


			this.message = message;
			this.content = text;
			
			// Falls back to the message body, then to an empty string, so later Contains calls and
			// label assignments never see null.
			if(string.IsNullOrEmpty(this.content))
				this.content = message.Body;
			
			if(this.content == null)
				this.content = string.Empty;

			this.attachIndex = attachIndex;
			
			// The wider 14-pixel padding goes on the bubble's outer side: right for sent, left for
			// received.
			this.pnlDesiption.Padding = IsSendByMe(message) ? new Padding(8, 8, 14, 8) : new Padding(14, 8, 8, 8);
			
			// For text items the bubble width leaves a 40-pixel margin, e.g. parentWidth 400 gives
			// 360. If the parent is not wider than 40 plus the 37-pixel minimum, the full width is
			// used.
			if(attachIndex == -1)
			{
				if(parentWidth > 40 + pnlDesiption.MinimumSize.Width)
					pnlDesiption.Width = parentWidth - 40;
				else pnlDesiption.Width = parentWidth;
			}
		}
		
		public SocialAppMsgListItem(IMsgItem message, string text, int parentWidth)
			: this(message, text, -1, parentWidth)
		{
		}
		
		public SocialAppMsgListItem(IMsgItem message, int attachIndex, int parentWidth)
			: this(message, string.Empty, attachIndex, parentWidth)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				GLinkLabel[] labels = new GLinkLabel[] { this.lkContent, this.lkContentSingleLine };
				GLabel[] labels2 = new GLabel[] { this.lkIntroduce, this.lbAttachName };
				Color c = Color.FromArgb(74, 74, 74);
				foreach(GLabel la in labels2)
				{
					la.ForeColor = c;
				}

				Color c2 = c;
				foreach(GLinkLabel la in labels)
				{
					la.ForeColor = c2;
				}

				// The bubble side chosen here also decides where ShowSendFailedFlag puts its icon.
				if(IsSendByMe(message))
				{
					this.pnlDesiption.Dock = DockStyle.Right;
					this.pnlDesiption.BackgroundSkin = "BRiMessageBkg";
				}
				else
				{
					this.pnlDesiption.Dock = DockStyle.Left;
					this.pnlDesiption.BackgroundSkin = "BRImageSMSReceive";
				}
				
				this.needLoadImage = false;
				IAttachment attach = null;
				if(attachIndex != -1)
				{
					attach = GetAttach(message, attachIndex);
				}

				if(attach != null)
				{
					this.lkContent.Visible = this.lkContentSingleLine.Visible = this.lkIntroduce.Visible = false;
					this.imgIcon.SkinName = "";
					this.imgIcon.SkinName = CommonNewUtil.GetMediaThumbnail(attach);
					imgIcon.AdjustSize();
					
					bool isShowAttachName = true;
					// A default photo skin means no real thumbnail was found, so the name is
					// hidden and the image is loaded after the first paint.
					if(imgIcon.SkinName == CommonNewUtil.PhotoDefaultSkinName)
					{
						isShowAttachName = false;
						needLoadImage = true;
					}
					this.lbAttachName.Visible = isShowAttachName;
					
					// Example: a sent bubble with padding 8+14 is 162 wide, and the item is 160+20
					// = 180 high.
					pnlDesiption.Width = normalAttachSize.Width + pnlDesiption.Padding.Horizontal;
					this.Height = normalAttachSize.Height + this.Padding.Vertical;
					// Centres the icon in the padded content area and above the name label. With
					// width 162, a 48-pixel icon and padding 8/14: (162-48+8-14)/2 = 54.
					this.imgIcon.Location = new Point((pnlDesiption.Width - imgIcon.Width + pnlDesiption.Padding.Left - pnlDesiption.Padding.Right) / 2,
				                             (pnlDesiption.Height - imgIcon.Height - (isShowAttachName ? lbAttachName.Height + 2 : 0)) / 2);

					// file name
					if(isShowAttachName)
					{
						// file name
						string strFilename = attach.FileName;
						// Title is used only when FileName is empty and Title is not.
						if(string.IsNullOrEmpty(attach.FileName) && !string.IsNullOrEmpty(attach.Title))
							strFilename = attach.Title;
						this.lbAttachName.Text = strFilename;
					}
				}
				else
				{
					// Text items first show the whole text in lkIntroduce. OnAfterPaintControls
					// later replaces it with the final single-line or wrapped label.
					this.lbAttachName.Visible = this.lkContentSingleLine.Visible = this.lkContent.Visible = false;
					this.imgIcon.Visible = false;
					
					lkContentSingleLine.Location = new Point(pnlDesiption.Padding.Left, pnlDesiption.Padding.Top);
					this.lkIntroduce.Text = content;
					
					int height = pnlDesiption.Padding.Vertical + lkIntroduce.Height + this.Padding.Vertical;
					// The height never drops below the panel's minimum height of 31.
					this.Height = height > pnlDesiption.MinimumSize.Height ? height : pnlDesiption.MinimumSize.Height;
					// An empty LinkArea makes no part of the text clickable.
					this.lkIntroduce.LinkArea = new LinkArea(0, 0);
				}
			}
			catch(Exception ex)
			{
				// Errors are only traced, so the item keeps whatever partial layout it reached.
				Trace.WriteLine("SmsListItem Onload Error: " + ex.Message);
				Trace.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// Index 0 is the last valid attachment. Example: [A valid, B invalid, C valid] gives 0 → C
		/// and 1 → A. Index 2 passes the raw-count check but finds nothing and returns null.
		/// </summary>
		private IAttachment GetAttach(IMsgItem message, int attachIndex)
		{
			if(attachIndex < 0 || attachIndex > message.Attachments.Count - 1)
				return null;
			int nIndex = -1;
			for(int i = message.Attachments.Count - 1; i >= 0; i--)
			{
				IAttachment a = message.Attachments[i];
				// skip not supported attachment
				if(!PrivacyKindListItem.IsValidAttach(a))
					continue;
				nIndex++;

				if(nIndex == attachIndex)
					return a;
			}
			return null;
		}
		
		protected override void OnAfterPaintControls(SkinPaintEventArgs e)
		{
			base.OnAfterPaintControls(e);
			try
			{
				if(!isLoadDetails)
				{
					isLoadDetails = true;

					if(attachIndex != -1)
					{
						if(needLoadImage)
						{
							// Image reading and scaling run off the UI thread. The attachment is
							// looked up again inside the work item.
							ThreadPool.QueueUserWorkItem(delegate(object obj)
							{
								IAttachment attach = GetAttach(message, attachIndex);
								GetImgAttach(attach);
							});
						}
						else
						{
							// Non-photo attachments keep their OnLoad layout and only get the
							// status flag; AfterSizeChanged is not raised here.
							ShowSendFailedFlag();
						}
					}
					else
					{
						this.lkIntroduce.Visible = false;
						this.lkIntroduce.Text = string.Empty;
						// Link areas are kept only when the text contains both "<b>" and "</b>".
						bool needRich = content.Contains("<b>") && content.Contains("</b>");
						// lkContentSingleLine auto-sizes, so setting its text measures the width.
						// If it is wider than the content area, the wrapped, top-docked lkContent
						// is used instead.
						this.lkContentSingleLine.Text = content;
						if(lkContentSingleLine.Width > pnlDesiption.Width - pnlDesiption.Padding.Horizontal)
						{
							lkContentSingleLine.Text = string.Empty;
							lkContent.Text = content;

							int height = pnlDesiption.Padding.Vertical + lkContent.Height + this.Padding.Vertical;
							this.Height = height > pnlDesiption.MinimumSize.Height ? height : pnlDesiption.MinimumSize.Height;
							this.lkContent.Visible = true;
						}
						else
						{
							// Shrinks the bubble to fit the short text.
							pnlDesiption.Width = pnlDesiption.Padding.Horizontal + lkContentSingleLine.Width;
							
							int height =
								pnlDesiption.Padding.Vertical + this.Padding.Vertical + lkContentSingleLine.Height;
							this.Height = height > pnlDesiption.MinimumSize.Height ? height : pnlDesiption.MinimumSize.Height;
							this.lkContentSingleLine.Location = new Point(lkContentSingleLine.Left,
							                                              (pnlDesiption.Height - lkContentSingleLine.Height) / 2);
							this.lkContentSingleLine.Visible = true;
						}
						
						if(!needRich)
						{
							this.lkContentSingleLine.LinkArea = this.lkContent.LinkArea = new LinkArea(0, 0);
						}
						
						ShowSendFailedFlag();
						OnAfterSizeChanged();
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message ?? "");
				Trace.WriteLine(ex.StackTrace ?? "");
			}
		}
		
		void lkContent_GetToolTip(object sender, GControlToolTipEventArgs e)
		{
			// Suppresses tooltips on all three link labels, which share this handler.
			e.Cancel = true;
		}
		
		/// <summary>
		/// Runs on a thread-pool thread. If no read task is returned, it exits without any UI
		/// update and the placeholder stays. A failed read, empty data or a decode error leads to
		/// the icon-and-name fallback.
		/// </summary>
		void GetImgAttach(IAttachment attach)
		{
			Image newBmp = null;
			try
			{
				using(Stream s = new MemoryStream())
				{
					IAsyncTask task = IFileMediaHelper.Read(attach, s, null, null);
					if(task == null)
						return;
					if(task.WaitDone() && s.Length > 0)
					{
						// The source bitmap is disposed here. GetThumbImg returns a separate
						// clone, so newBmp stays valid.
						using(Bitmap srcImage = new Bitmap(s))
						{
							CommonNewUtil.RotateImg(srcImage);
							newBmp = GetThumbImg(srcImage, GetNeedSize(srcImage) );
						}
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine("<SE_PP> Get Image Attach: " + ex.Message);
				Trace.WriteLine(ex.StackTrace);
			}
		
			// Control changes are passed back to the UI thread.
			this.SafeBeginInvoke((MethodInvoker)delegate()
			                     {
			                     	if(newBmp != null)
			                     	{
			                     		this.imgIcon.SkinName = "";
			                     		this.imgIcon.Image = newBmp;
			                     		this.imgIcon.AdjustSize();
			                     		
			                     		// The bubble is sized to fit the thumbnail exactly, plus
			                     		// its padding.
			                     		this.imgIcon.Location = new Point(pnlDesiption.Padding.Left, pnlDesiption.Padding.Top);
										this.pnlDesiption.Width = pnlDesiption.Padding.Horizontal + imgIcon.Width;
			                     		int height = pnlDesiption.Padding.Vertical + this.Padding.Vertical + imgIcon.Height;
			                     		this.Height = height > pnlDesiption.MinimumSize.Height ? height : pnlDesiption.MinimumSize.Height;
			                     		
			                     		ShowSendFailedFlag();
			                     		OnAfterSizeChanged();
			                     	}
			                     	else
			                     	{
			                     		// Fallback: the name label is shown and the layout from
			                     		// OnLoad is rebuilt.
			                     		this.lbAttachName.Visible = true;

			                     		pnlDesiption.Width = normalAttachSize.Width + pnlDesiption.Padding.Horizontal;
			                     		this.Height = normalAttachSize.Height + this.Padding.Vertical;
			                     		this.imgIcon.Location = new Point((pnlDesiption.Width - imgIcon.Width + pnlDesiption.Padding.Left - pnlDesiption.Padding.Right) / 2,
											                                (pnlDesiption.Height - imgIcon.Height - (lbAttachName.Height + 2)) / 2);
			                     		string strFilename = attach.FileName;
			                     		if(string.IsNullOrEmpty(attach.FileName) && !string.IsNullOrEmpty(attach.Title))
											strFilename = attach.Title;
			                                this.lbAttachName.Text = strFilename;
			                     	}
			                     });
		}
		
		void ShowSendFailedFlag()
		{
			// Each call adds a new 16x16 icon. It sits 5 pixels outside the bubble on its inner
			// side and is centred on the item height.
			if(message.SendState == SmsSendState.SendFail /*发送失败*/
			   || message.SendState == SmsSendState.Sending /*正在发送*/
			   || message.SendState == SmsSendState.Unsent /*未发送*/
			  )
			{
				GImage img = new GImage();
				img.Size = new Size(16, 16);
				img.SkinName = "BRSMSUnSendIcon";
				this.GControls.Add(img);
				
				if(IsSendByMe(message))
				{
					img.Location = new Point(this.pnlDesiption.Left - img.Width - 5, (this.Height - img.Height) / 2);
				}
				else
				{
					img.Location = new Point(this.pnlDesiption.Right + 5, (this.Height - img.Height) / 2);
				}
			}
		}
		
		/// <summary>
		/// Returns the largest centred region of the source that has the destination's aspect
		/// ratio. Example: source 300x300 and destination 150x75 give a ratio of 2; 1 &lt; 2, so t
		/// = 150 and the clip is (0, 75, 300, 150).
		/// </summary>
		static Rectangle CalcClipRect(Rectangle srcRect, Rectangle destRect)
		{
			Rectangle clip = Rectangle.Empty;
			
			double destDraWidthDivHeight = (double)destRect.Width / (double)destRect.Height;
			if( (double)srcRect.Width / (double)srcRect.Height >= destDraWidthDivHeight )
			{
				int t = (int)(srcRect.Height * destDraWidthDivHeight);
				clip = new Rectangle((srcRect.Width - t) / 2, 0, t, srcRect.Height);
			}
			else
			{
				int t = (int)(srcRect.Width / destDraWidthDivHeight);
				clip = new Rectangle(0, (srcRect.Height - t) / 2, srcRect.Width, t);
			}
			
			return clip;
		}

		/// <summary>
		/// Scales the clipped region to needSize. On any error it retries with a 16-bit RGB555
		/// bitmap and does not copy the resolution. It returns a clone because the drawing bitmap
		/// is disposed on return.
		/// </summary>
		public static Bitmap GetThumbImg(Bitmap img, Size needSize)
		{
			Rectangle destRect = CalcClipRect(new Rectangle(0, 0, img.Width, img.Height),
			                                  new Rectangle(0, 0, needSize.Width, needSize.Height));
			try
			{
				using(Bitmap newBmp = new Bitmap(needSize.Width, needSize.Height))
				{
					newBmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
					using(Graphics g = Graphics.FromImage(newBmp))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.DrawImage(img,
						            new Rectangle(0, 0, needSize.Width, needSize.Height),
						            destRect,
						            GraphicsUnit.Pixel);
						return newBmp.Clone() as Bitmap;
					}
				}
			}
			catch
			{
				using(Bitmap newBmp = new Bitmap(needSize.Width, needSize.Height,
				                                 System.Drawing.Imaging.PixelFormat.Format16bppRgb555))
				{
					using(Graphics g = Graphics.FromImage(newBmp))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.DrawImage(img,
						            new Rectangle(0, 0, needSize.Width, needSize.Height),
						            destRect,
						            GraphicsUnit.Pixel);
						return newBmp.Clone() as Bitmap;
					}
				}
			}
		}
		
		/// <summary>
		/// Keeps the aspect ratio and caps the longer edge at 150, using integer division. Example:
		/// 600x300 → 150x75, and 200x800 → 37x150. Images within 150x150 keep their size.
		/// </summary>
		private Size GetNeedSize(Image srcImage)
		{
			if(srcImage.Width <= ImgAttachSize && srcImage.Height <= ImgAttachSize)
				return srcImage.Size;
			
			if(srcImage.Width >= srcImage.Height)
			{
				return new Size(ImgAttachSize, srcImage.Height * ImgAttachSize / srcImage.Width);
			}
			else
			{
				return new Size(srcImage.Width * ImgAttachSize / srcImage.Height, ImgAttachSize);
			}
		}
		
		private void OnAfterSizeChanged()
		{
			// Handlers are called synchronously on the calling thread, which is the UI thread on
			// both shown paths.
			if(this.AfterSizeChanged != null)
				this.AfterSizeChanged(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer
		private IContainer components;
		private GLinkLabel lkContent;
		private GLabel lbAttachName;
		private GPanel pnlDesiption;
		private GLinkLabel lkContentSingleLine;
		private GImage imgIcon;
		private GLinkLabel lkIntroduce;

		/// <summary>
		/// Designer layout: the panel has a minimum size of 37x31 and the item has 10 pixels of
		/// padding at top and bottom, both of which the sizing code relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.lkContent = new WUL.Ctrls.GLinkLabel();
			this.lbAttachName = new WUL.Ctrls.GLabel();
			this.pnlDesiption = new WUL.Ctrls.GPanel();
			this.lkIntroduce = new WUL.Ctrls.GLinkLabel();
			this.lkContentSingleLine = new WUL.Ctrls.GLinkLabel();
			this.imgIcon = new WUL.Ctrls.GImage();
			this.pnlDesiption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// lkContent
			// 
			this.lkContent.ActiveLinkColor = System.Drawing.Color.White;
			this.lkContent.AutoHeight = true;
			this.lkContent.AutoSize = true;
			this.lkContent.DisabledLinkColor = System.Drawing.Color.White;
			this.lkContent.Dock = System.Windows.Forms.DockStyle.Top;
			this.lkContent.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.lkContent.ForeColor = System.Drawing.Color.White;
			this.lkContent.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lkContent.LinkColor = System.Drawing.Color.White;
			this.lkContent.Location = new System.Drawing.Point(14, 8);
			this.lkContent.Name = "lkContent";
			this.lkContent.Size = new System.Drawing.Size(135, 16);
			this.lkContent.TabStop = true;
			this.lkContent.Text = "gLinkLabel1";
			this.lkContent.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
			this.lkContent.GetToolTip += new WUL.Ctrls.GControlToolTipHandler(this.lkContent_GetToolTip);
			// 
			// lbAttachName
			// 
			this.lbAttachName.AutoEllipsis = true;
			this.lbAttachName.AutoHeight = true;
			this.lbAttachName.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lbAttachName.EllipsisPosition = WUL.Ctrls.EllipsisPosition.Path;
			this.lbAttachName.ForeColor = System.Drawing.Color.White;
			this.lbAttachName.Location = new System.Drawing.Point(14, 157);
			this.lbAttachName.MaximumSize = new System.Drawing.Size(0, 26);
			this.lbAttachName.Name = "lbAttachName";
			this.lbAttachName.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbAttachName.Size = new System.Drawing.Size(135, 15);
			this.lbAttachName.Text = "这里是附件名称";
			this.lbAttachName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbAttachName.Visible = false;
			// 
			// pnlDesiption
			// 
			this.pnlDesiption.GControls.Add(this.lkContent);
			this.pnlDesiption.GControls.Add(this.lbAttachName);
			this.pnlDesiption.GControls.Add(this.lkIntroduce);
			this.pnlDesiption.GControls.Add(this.lkContentSingleLine);
			this.pnlDesiption.GControls.Add(this.imgIcon);
			this.pnlDesiption.Location = new System.Drawing.Point(17, 0);
			this.pnlDesiption.MinimumSize = new System.Drawing.Size(37, 31);
			this.pnlDesiption.Name = "pnlDesiption";
			this.pnlDesiption.Padding = new System.Windows.Forms.Padding(14, 8, 14, 8);
			this.pnlDesiption.Size = new System.Drawing.Size(163, 180);
			// 
			// lkIntroduce
			// 
			this.lkIntroduce.ActiveLinkColor = System.Drawing.Color.White;
			this.lkIntroduce.AutoEllipsis = true;
			this.lkIntroduce.DisabledLinkColor = System.Drawing.Color.White;
			this.lkIntroduce.Dock = System.Windows.Forms.DockStyle.Top;
			this.lkIntroduce.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.lkIntroduce.ForeColor = System.Drawing.Color.White;
			this.lkIntroduce.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lkIntroduce.LinkColor = System.Drawing.Color.White;
			this.lkIntroduce.Location = new System.Drawing.Point(14, 24);
			this.lkIntroduce.Name = "lkIntroduce";
			this.lkIntroduce.Size = new System.Drawing.Size(135, 13);
			this.lkIntroduce.TabStop = true;
			this.lkIntroduce.Text = "gLinkLabel1";
			this.lkIntroduce.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
			this.lkIntroduce.GetToolTip += new WUL.Ctrls.GControlToolTipHandler(this.lkContent_GetToolTip);
			// 
			// lkContentSingleLine
			// 
			this.lkContentSingleLine.ActiveLinkColor = System.Drawing.Color.White;
			this.lkContentSingleLine.AutoSize = true;
			this.lkContentSingleLine.DisabledLinkColor = System.Drawing.Color.White;
			this.lkContentSingleLine.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.lkContentSingleLine.ForeColor = System.Drawing.Color.White;
			this.lkContentSingleLine.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lkContentSingleLine.LinkColor = System.Drawing.Color.White;
			this.lkContentSingleLine.Location = new System.Drawing.Point(12, 12);
			this.lkContentSingleLine.Name = "lkContentSingleLine";
			this.lkContentSingleLine.Size = new System.Drawing.Size(74, 16);
			this.lkContentSingleLine.TabStop = true;
			this.lkContentSingleLine.Text = "gLinkLabel1";
			this.lkContentSingleLine.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
			this.lkContentSingleLine.GetToolTip += new WUL.Ctrls.GControlToolTipHandler(this.lkContent_GetToolTip);
			// 
			// imgIcon
			// 
			this.imgIcon.Location = new System.Drawing.Point(64, 47);
			this.imgIcon.Name = "imgIcon";
			this.imgIcon.Size = new System.Drawing.Size(48, 66);
			this.imgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.imgIcon.SkinName = "DefaultFileImg(1)";
			// 
			// BRMessageListItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.GControls.Add(this.pnlDesiption);
			this.Name = "BRMessageListItem";
			this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.Size = new System.Drawing.Size(180, 180);
			this.pnlDesiption.ResumeLayout(false);
			this.pnlDesiption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Designer
	}
}
