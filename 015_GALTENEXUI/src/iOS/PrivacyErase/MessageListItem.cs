/*
 * A chat-bubble list item for one message, showing either its text or one of its attachments. The
 * constructor picks the bubble side padding and the starting width. OnLoad then sets the dock
 * side, the skin and a first size. On the first paint after that, OnAfterPaintControls picks the
 * final text layout, or queues a thread-pool job that decodes the photo attachment into a
 * thumbnail and resizes the bubble on the UI thread. Each path that finishes a layout raises
 * AfterSizeChanged.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WUL.Ctrls;
using System.Drawing;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [System.ComponentModel.ToolboxItem(false)]
    public class MessageListItem : GCustomListItem
    {
        #region Cmponment

        /// <summary>
        /// Message being shown; its SendState decides the bubble side, the skin and whether the
        /// unsent icon appears.
        /// </summary>
        private ZALRELIN.Device.ISmsItem message;
        /// <summary>
        /// Text to show; never null after construction, since it falls back to the message body and
        /// then to an empty string.
        /// </summary>
        private string content;
        /// <summary>
        /// Multi-line label (top-docked, auto-height), used only when the text is wider than the
        /// bubble's content area.
        /// </summary>
        private WUL.Ctrls.GLinkLabel lkContent;
        private WUL.Ctrls.GLabel lbAttachName;

        private int attachIndex;// -1 for a text message; otherwise index among the shown attachments
        /// <summary>
        /// Bubble content size for an attachment shown as an icon plus a file name, before its
        /// horizontal padding is added.
        /// </summary>
        private Size normalAttachSize = new Size(140, 160);
        /// <summary>
        /// Longest side, in pixels, of a decoded photo thumbnail; see GetNeedSize.
        /// </summary>
        private const int ImgAttachSize = 150;

        /// <summary>
        /// Set on the first paint so the detailed layout in OnAfterPaintControls runs only once.
        /// </summary>
        private bool isLoadDetails;
        /// <summary>
        /// Set in OnLoad when the attachment got the default photo skin, meaning its real image
        /// must be decoded on a worker thread.
        /// </summary>
        private bool needLoadImage;
        private WUL.Ctrls.GPanel pnlDesiption;
        /// <summary>
        /// Auto-size label used to measure the text on one line; shown only if it fits the bubble.
        /// </summary>
        private WUL.Ctrls.GLinkLabel lkContentSingleLine;
        private WUL.Ctrls.GImage imgIcon;
        /// <summary>
        /// Ellipsised top-docked label, used only in OnLoad to estimate the first height of a text
        /// bubble.
        /// </summary>
        private WUL.Ctrls.GLinkLabel lkIntroduce;
        /// <summary>
        /// Only affects sent messages: when true, sent image-type SMS get the image skin instead of
        /// the plain sent skin.
        /// </summary>
        private bool isFromIOS;
        #endregion

        /// <summary>
        /// Raised once the bubble's final height is known, so subscribers can lay out again.
        /// </summary>
        public event EventHandler AfterSizeChanged;

        public MessageListItem(ZALRELIN.Device.ISmsItem message, string text, int attachIndex, int parentWidth,
            bool isFromIOS)
        {
            InitializeComponent();

            this.message = message;
            this.content = text;
            // An empty text argument falls back to the message body, and a null body to an empty
            // string, so later Contains calls cannot hit null.
            if (String.IsNullOrEmpty(this.content))
                this.content = message.Body;
            if (this.content == null)
                this.content = String.Empty;
            this.attachIndex = attachIndex;

            // Sent bubbles get more padding on the right and received bubbles more on the left;
            // the icon centring in OnLoad and GetImgAttach corrects for this difference.
            if (IsSendByMe(message))
                this.pnlDesiption.Padding = new Padding(8, 8, 14, 8);
            else
                this.pnlDesiption.Padding = new Padding(14, 8, 8, 8);

            // Only text bubbles take their width from the parent here. Attachment bubbles are
            // sized in OnLoad.
            if (attachIndex == -1)
            {
                // Leaves 40 px of margin only when the parent is wider than 77 px (40 plus the 37
                // px minimum width). For example, a parent 400 px wide gives a 360 px bubble, and
                // one 60 px wide gives 60.
                if (parentWidth > 40 + this.pnlDesiption.MinimumSize.Width)
                {
                    this.pnlDesiption.Width = parentWidth - 40;
                }
                else
                {
                    this.pnlDesiption.Width = parentWidth;
                }    
            }  
            this.isFromIOS = isFromIOS; 
        }

        /// <summary>
        /// Text-message form; attachIndex -1 selects the text layout.
        /// </summary>
        public MessageListItem(ZALRELIN.Device.ISmsItem message, string text, int parentWidth, bool isFromIOS)
            : this(message, text, -1, parentWidth, isFromIOS)
        {
        }

        /// <summary>
        /// Attachment form; the empty text falls back to the message body.
        /// </summary>
        public MessageListItem(ZALRELIN.Device.ISmsItem message, int attachIndex, int parentWidth, bool isFromIOS)
            : this(message, string.Empty, attachIndex, parentWidth, isFromIOS)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                lkContent.ForeColor = lkContentSingleLine.ForeColor = lkIntroduce.ForeColor = lbAttachName.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
                // Sent messages dock right and received ones dock left.
                if (IsSendByMe(message))
                {
                    this.pnlDesiption.Dock = System.Windows.Forms.DockStyle.Right;
                    if (isFromIOS)
                    {
                        pnlDesiption.BackgroundSkin = (message.SmsType == ZALRELIN.Device.SmsType.SMS_Type_IMAGE
                            ? "BRImageSMSSend"
                            : "BRiMessageBkg");
                    }
                    else
                    {
                        pnlDesiption.BackgroundSkin = "BRiMessageBkg";
                    }
                }
                else
                {
                    this.pnlDesiption.Dock = System.Windows.Forms.DockStyle.Left;
                    pnlDesiption.BackgroundSkin = "BRImageSMSReceive";
                }
                needLoadImage = false;
                if (this.attachIndex != -1)
                {
                    // Attachment bubble: the text labels are hidden and the image icon shows the
                    // attachment's media thumbnail skin.
                    lkContent.Visible = lkContentSingleLine.Visible = lkIntroduce.Visible = false;
                    var attach = this.GetAttach(this.message, this.attachIndex);
                    this.imgIcon.SkinName = string.Empty;
                    this.imgIcon.SkinName = GALTENEX.UI.Utils.CommonNewUtil.GetMediaThumbnail(attach);

                    this.imgIcon.AdjustSize();

                    bool adjSizeWithTXT = true;

                    // Only the default photo skin means a real image will be decoded later; in
                    // that case the name label stays hidden so the image can fill the bubble.
                    if (this.imgIcon.SkinName == GALTENEX.UI.Utils.CommonNewUtil.PhotoDefaultSkinName)
                    {
                        adjSizeWithTXT = false;
                        this.needLoadImage = true;
                    }

                    // unhandled attachment types show file name
                    this.lbAttachName.Visible = adjSizeWithTXT;

                    // The padding is 8 + 14 = 22, so the width is 140 + 22 = 162 px; the item
                    // height is 160 + 20 (item padding 10 top and 10 bottom) = 180 px.
                    pnlDesiption.Width = normalAttachSize.Width + pnlDesiption.Padding.Horizontal;
                    Height = normalAttachSize.Height + Padding.Vertical;

                    // Centres the icon in the content area. With a width of 162, a 48 px icon and
                    // padding 14/8, x = (162 − 48 + 14 − 8) / 2 = 60. Vertically it leaves room
                    // for the name label plus a 2 px gap.
                    this.imgIcon.Location = new System.Drawing.Point(
                        (this.pnlDesiption.Width - this.imgIcon.Width + this.pnlDesiption.Padding.Left - this.pnlDesiption.Padding.Right) / 2,
                        (this.pnlDesiption.Height - this.imgIcon.Height -
                            (adjSizeWithTXT ? this.lbAttachName.Height + 2 : 0)) / 2);

                    if (adjSizeWithTXT)
                    {
                        // Shows the file name; the title is used when the file name is empty and
                        // the title is not.
                        string value = attach.FileName;
                        if (string.IsNullOrEmpty(attach.FileName) &&
                            !String.IsNullOrEmpty(attach.Title))
                            value = attach.Title;
                        this.lbAttachName.Text = value;
                    }
                }
                else
                {
                    // Text bubble: every content label stays hidden until the first paint. Here
                    // lkIntroduce only provides a provisional height.
                    imgIcon.Visible = lbAttachName.Visible = lkContentSingleLine.Visible = lkContent.Visible = false;
                    lkContentSingleLine.Location = new Point(pnlDesiption.Padding.Left, pnlDesiption.Padding.Top);


                    

                    lkIntroduce.Text = content;
                    int tmpHeight = pnlDesiption.Padding.Vertical + lkIntroduce.Height + Padding.Vertical;
                    // The height is never below the panel's minimum height of 31 px.
                    this.Height = tmpHeight > this.pnlDesiption.MinimumSize.Height ? tmpHeight : this.pnlDesiption.MinimumSize.Height;
                    lkIntroduce.LinkArea = new LinkArea(0, 0);

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("SmsListItem Onload Error: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Resolves the n-th valid attachment counting from the last one. The bounds check uses the
        /// raw count. For example, with [A valid, B invalid, C valid], index 0 gives C, 1 gives A
        /// and 2 gives null. The count changes only on a valid attachment and is checked right
        /// away, so a returned item is always valid.
        /// </summary>
        ZALRELIN.Device.IAttachment GetAttach(ZALRELIN.Device.ISmsItem message, int attachIndex)
        {
            if (attachIndex < 0 || attachIndex > message.Attachments.Count - 1)
                return null;
            int showPhotoCount = -1;
            for (int i = message.Attachments.Count - 1; i >= 0; i--)
            {
                var attach = message.Attachments[i];
                if (PrivacyKindListItem.IsValidAttach(attach))
                    showPhotoCount++;
                if (showPhotoCount == attachIndex)
                    return attach;
            }
            return null;
        }
        protected override void OnAfterPaintControls(WUL.Forms.SkinPaintEventArgs e)
        {
            base.OnAfterPaintControls(e);

            try
            {
                // The flag is set before any work, so a later repaint, or an exception here, never
                // repeats the layout.
                if (!this.isLoadDetails)
                {
                    this.isLoadDetails = true;

                    if (this.attachIndex != -1)
                    {
                        // Icon-and-name attachments are already fully laid out by OnLoad; only the
                        // unsent icon is added here, and AfterSizeChanged is not raised.
                        if (!this.needLoadImage)
                        {
                            this.ShowSendFailedFlag();
                            return; // Not Load ImageStream
                        }
                        // Decoding runs on a pool thread; GetImgAttach hands the result back to
                        // the UI thread.
                        ThreadPool.QueueUserWorkItem(delegate(object obj)
                        {
                            ZALRELIN.Device.IAttachment tmp = this.GetAttach(this.message, this.attachIndex);
                            this.GetImgAttach(tmp);
                        } );
                    }
                    else
                    {
                        lkIntroduce.Visible = false;
                        lkIntroduce.Text = string.Empty;
                        // The text counts as linked only if it contains both "<b>" and "</b>";
                        // otherwise the link areas are cleared below so nothing is clickable.
                        bool hasLink = content.Contains("<b>") && content.Contains("</b>");
                        lkContentSingleLine.Text = content;

                        // The auto-size single-line label measures the text. If it is wider than
                        // the content area, the text moves to the wrapping multi-line label and
                        // the bubble keeps its width.
                        if (lkContentSingleLine.Width > pnlDesiption.Width - pnlDesiption.Padding.Horizontal)
                        {
                            lkContentSingleLine.Text = String.Empty;
                            lkContent.Text = content;
                            int tmpHeight = this.pnlDesiption.Padding.Vertical + this.lkContent.Height + Padding.Vertical;
                            this.Height = tmpHeight > this.pnlDesiption.MinimumSize.Height ? tmpHeight : this.pnlDesiption.MinimumSize.Height;
                            lkContent.Visible = true;
                        }
                        else
                        {
                            // Short text shrinks the bubble to the text width and centres the line
                            // vertically in the panel.
                            this.pnlDesiption.Width = this.pnlDesiption.Padding.Horizontal + lkContentSingleLine.Width;
                            int tmpHeight = this.pnlDesiption.Padding.Vertical + Padding.Vertical + this.lkContentSingleLine.Height;
                            this.Height = tmpHeight > this.pnlDesiption.MinimumSize.Height ? tmpHeight : this.pnlDesiption.MinimumSize.Height;
                            lkContentSingleLine.Location = new Point(lkContentSingleLine.Left, (pnlDesiption.Height - lkContentSingleLine.Height) / 2);
                            lkContentSingleLine.Visible = true;
                        }

                        if (!hasLink)
                            lkContentSingleLine.LinkArea = lkContent.LinkArea = new LinkArea(0, 0);


                        // Called after the height is final, because the unsent icon is centred on
                        // the item height.
                        this.ShowSendFailedFlag();

                        this.OnAfterSizeChanged();
                    }


                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message ?? "");
                System.Diagnostics.Trace.WriteLine(ex.StackTrace ?? "");
            }
        }
        /// <summary>
        /// Suppresses tooltips for all three link labels, which share this handler.
        /// </summary>
        private void lkContent_GetToolTip(object sender, GControlToolTipEventArgs e)
        {
            e.Cancel = true;
        }

        

        /// <summary>
        /// Runs on a pool thread. It reads the attachment into memory, decodes it, applies the
        /// CommonNewUtil rotation and scales it to a thumbnail. Any failure is traced and leaves
        /// newBmp null, which selects the icon-and-name fallback on the UI thread.
        /// </summary>
        private void GetImgAttach(ZALRELIN.Device.IAttachment attach)
        {
            Image newBmp = null;
            try
            {
                using (System.IO.Stream attachStream = new System.IO.MemoryStream())
                {
                    if (ZALRELIN.Device.IFileMediaHelper.Read(attach, attachStream, null, null).WaitDone())
                    {
                        if (attachStream.Length > 0)
                        {
                            using (var srcBmp = new System.Drawing.Bitmap(attachStream))
                            {
                                GALTENEX.UI.Utils.CommonNewUtil.RotateImg(srcBmp);
                                newBmp = GetThumbImg(srcBmp, GetNeedSize(srcBmp));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("<SE_PP> Get Image Attach: " + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }

            // Control changes must happen on the UI thread, so both outcomes are marshalled
            // through SafeBeginInvoke.
            this.SafeBeginInvoke((System.Windows.Forms.MethodInvoker)delegate()
            {
                if (newBmp != null)
                {
                    this.imgIcon.SkinName = string.Empty;
                    this.imgIcon.Image = newBmp;
                    this.imgIcon.AdjustSize();

                    // On success the skin is replaced by the bitmap and the bubble shrinks to the
                    // image plus padding.
                    this.imgIcon.Location = new Point(this.pnlDesiption.Padding.Left, this.pnlDesiption.Padding.Top);
                    this.pnlDesiption.Width = this.pnlDesiption.Padding.Horizontal + this.imgIcon.Width;
                    int tmpHeight = this.pnlDesiption.Padding.Vertical + Padding.Vertical + this.imgIcon.Height;
                    this.Height = tmpHeight > this.pnlDesiption.MinimumSize.Height ? tmpHeight : this.pnlDesiption.MinimumSize.Height;
                    this.ShowSendFailedFlag();

                    this.OnAfterSizeChanged();
                }
                else
                {
                    // On failure the same icon, file-name and fixed-size layout as OnLoad is used.
                    this.lbAttachName.Visible = true;
                    this.pnlDesiption.Width = this.normalAttachSize.Width + this.pnlDesiption.Padding.Horizontal;
                    this.Height = this.normalAttachSize.Height + Padding.Vertical;

                    this.imgIcon.Location = new Point(
                        (this.pnlDesiption.Width - this.imgIcon.Width + this.pnlDesiption.Padding.Left - this.pnlDesiption.Padding.Right) / 2,
                        (this.pnlDesiption.Height - this.imgIcon.Height -
                            (this.lbAttachName.Height + 2)) / 2);
                    string value = attach.FileName;
                    if (string.IsNullOrEmpty(attach.FileName) &&
                        !String.IsNullOrEmpty(attach.Title))
                        value = attach.Title;
                    this.lbAttachName.Text = value;
                }
            });
        }

        /// <summary>
        /// For failed, SMTP-sending or SAC-failed states, adds a 16×16 icon 5 px outside the
        /// bubble: to its left when sent, to its right when received. The icon is centred on the
        /// item height.
        /// </summary>
        private void ShowSendFailedFlag()
        {
            if (message.SendState == ZALRELIN.Device.SmsSendState.SendState_Failed || message.SendState == ZALRELIN.Device.SmsSendState.SendState_SmtpSending ||
                message.SendState == ZALRELIN.Device.SmsSendState.SendState_SacToFailed)
            {
                WUL.Ctrls.GImage img = new WUL.Ctrls.GImage();
                img.Size = new Size(16, 16);
                img.SkinName = "BRSMSUnSendIcon";
                this.GControls.Add(img);
                if (IsSendByMe(message))
                    img.Location = new Point(pnlDesiption.Left - img.Width - 5, (this.Height - img.Height) / 2);
                else
                    img.Location = new Point(pnlDesiption.Right + 5, (this.Height - img.Height) / 2);

            }
        }

        #region GetThumbImg
        /// <summary>
        /// 以图象中心为原点，按比例裁剪图象，返回裁剪后的矩形
        /// </summary>
        /// <param name="srcRect">原图象大小</param>
        /// <param name="destRect">目标图象大小</param>
        /// <returns></returns>
        private static Rectangle CalcClipRect(Rectangle srcRect, Rectangle destRect)
        {
            // With a source of 300×100 and a target ratio of 1, the source is wider, so clipWidth
            // = 100 and the clip is (100, 0, 100, 100). With a source of 100×300 the clip is (0,
            // 100, 100, 100).
            Rectangle clipRect = Rectangle.Empty;

            double radio = (double)destRect.Width / destRect.Height;
            if ((double)srcRect.Width / srcRect.Height >= radio)//原始图象偏宽，应以高度为基准
            {
                int clipWidth = (int)(srcRect.Height * radio);
                clipRect = new Rectangle((srcRect.Width - clipWidth) / 2, 0, clipWidth, srcRect.Height);
            }
            else//原始图象偏窄，应以宽度为基准
            {
                int clipHeight = (int)(srcRect.Width / radio);
                clipRect = new Rectangle(0, (srcRect.Height - clipHeight) / 2, srcRect.Width, clipHeight);
            }

            return clipRect;
        }

        /// <summary>
        /// 生成缩略图：原图按比例截取后置中，图形两边留白
        /// </summary>
        /// <param name="img">原图象</param>
        /// <param name="needSize">目标图象大小（高、宽比最好不要太悬殊）</param>
        /// <returns></returns> 
        public static Bitmap GetThumbImg(Bitmap img, Size needSize)
        {
            // GetNeedSize keeps the source's aspect ratio, so this clip is in practice the whole
            // image, up to integer rounding.
            Rectangle clipRect = CalcClipRect(new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, needSize.Width, needSize.Height));
            try
            {
                using (Bitmap retImg = new System.Drawing.Bitmap(needSize.Width, needSize.Height))
                {
                    retImg.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                    using (Graphics grap = System.Drawing.Graphics.FromImage(retImg))
                    {
                        grap.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        grap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        grap.DrawImage(img, new Rectangle(0, 0, needSize.Width, needSize.Height), clipRect, GraphicsUnit.Pixel);
                        // The clone is returned because the using block disposes retImg.
                        return retImg.Clone() as Bitmap;
                    }
                }
            }
            catch
            {
                // If the first attempt fails, it is retried once with a 16-bit RGB555 bitmap and
                // no resolution copy; an exception from this retry reaches the caller.
                using (Bitmap retImg = new Bitmap(needSize.Width, needSize.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb555))
                {
                    using (Graphics grap = Graphics.FromImage(retImg))
                    {
                        grap.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        grap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        grap.DrawImage(img, new Rectangle(0, 0, needSize.Width, needSize.Height), clipRect, GraphicsUnit.Pixel);
                        return retImg.Clone() as Bitmap;
                    }
                }
            }
        }
        /// <summary>
        /// Small images keep their size; otherwise the longer side becomes 150 px, using integer
        /// division. For example, 600×400 becomes 150×100 and 300×900 becomes 50×150. A 1000×3
        /// image gives 150×0, for which the Bitmap constructor throws, so GetImgAttach falls back
        /// to the file name.
        /// </summary>
        private Size GetNeedSize(System.Drawing.Image srcImage)
        {
            if (srcImage.Width <= ImgAttachSize && srcImage.Height <= ImgAttachSize)
            {
                return srcImage.Size;
            }
            else if (srcImage.Width >= srcImage.Height)
            {
                return new Size(ImgAttachSize, srcImage.Height * ImgAttachSize / srcImage.Width);
            }
            else
            {
                return new Size(srcImage.Width * ImgAttachSize / srcImage.Height, ImgAttachSize);
            }
        }
        #endregion

        private void OnAfterSizeChanged()
        {
            if (this.AfterSizeChanged != null)
                this.AfterSizeChanged(this, EventArgs.Empty);
        }

        #region Components & Helper

        /// <summary>
        /// These five send states mark a message as outgoing; any other state is treated as
        /// received.
        /// </summary>
        public static bool IsSendByMe(ZALRELIN.Device.ISmsItem sms)
        {
            return sms.SendState == ZALRELIN.Device.SmsSendState.SendState_Failed || sms.SendState == ZALRELIN.Device.SmsSendState.SendState_SmtpSending ||
                  sms.SendState == ZALRELIN.Device.SmsSendState.SendState_SacToFailed || sms.SendState == ZALRELIN.Device.SmsSendState.SendState_SendSuccess ||
                  sms.SendState == ZALRELIN.Device.SmsSendState.SendState_ReadyToSend;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer layout. lkContent and lkIntroduce dock to the top and lbAttachName to the
        /// bottom (maximum 26 px, middle ellipsis). The panel's minimum size is 37×31, and the
        /// item's 10 px top and bottom padding gives the Padding.Vertical of 20 used in every
        /// height calculation.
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
            this.lbAttachName.EllipsisPosition = WUL.Ctrls.EllipsisPosition.Middle;
            this.lbAttachName.ForeColor = System.Drawing.Color.White;
            this.lbAttachName.Location = new System.Drawing.Point(14, 137);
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
            this.imgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgIcon.SkinName = "DefaultFileImg(1)";
            // 
            // MessageListItem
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
        #endregion
    }
}
