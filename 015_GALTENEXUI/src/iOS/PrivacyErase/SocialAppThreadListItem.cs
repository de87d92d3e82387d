/*
 * Shows one message thread as a row in a custom list view, with a selection checkbox, an avatar, a
 * title with a message count, a date and a one-line preview. The constructor builds the controls
 * and stores the thread and flags. OnLoad then calls LoadSMSThread, which fills the labels from
 * the thread and picks the avatar. The static helpers GetHeaderImg and IsValidMsgItem supply the
 * avatar image and the count rule. TotalMsgCount keeps that count for callers once the row has
 * loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using WUL.Localization;
using Component = System.ComponentModel.Component;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    internal class SocialAppThreadListItem : WUL.Ctrls.GCustomListViewItem
    {
        #region Member Variables

        /// <summary>
        /// The thread this row displays; LoadSMSThread reads it, and the Thread property exposes
        /// it.
        /// </summary>
        private IMsgThread threadItem = null;
        private IContactList contactList = null;
        /// <summary>
        /// When true, LoadSMSThread first tries the thread's own chat icon before the group skin,
        /// the contact image or the single-contact skin.
        /// </summary>
        private bool isWhatsApp = false;

        private IContainer components = null;
        private WUL.Ctrls.GCustomListViewSubItem Content;
        private WUL.Ctrls.GCheckBox checkBoxSelect;
        private WUL.Ctrls.GLabel lbRecevier;
        private WUL.Ctrls.GLabel lbContent;
        private WUL.Ctrls.GLabel lbDate;
        private WUL.Ctrls.GPanel pnlContact;
        private WUL.Ctrls.GImage imgContact;
        private WUL.Ctrls.GImage imgContactCover;

        #endregion

        #region Constructor

        public SocialAppThreadListItem(IMsgThread thread, IContactList contacts, bool isWhatsApp)
        {
            // The controls must exist before LoadSMSThread runs, because it writes straight into
            // the labels and images.
            InitializeComponent();

            threadItem = thread;
            contactList = contacts;
            this.isWhatsApp = isWhatsApp;
        }

        #endregion

        #region Override Method

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadSMSThread();
        }

        #endregion

        #region Public Method

        public void LoadSMSThread()
        {
            // Clears all three labels first, so a repeated call leaves no old text when the thread
            // yields no preview.
            lbRecevier.Text = lbDate.Text = lbContent.Text = string.Empty;

            // The preview comes from the thread snippet, else the last message's text attachment
            // title, else that message's body; a last message with only non-text attachments
            // leaves the preview empty.
            if (!string.IsNullOrEmpty(threadItem.Snippet))
            {
                lbContent.Text = threadItem.Snippet;
            }
            else if(threadItem.Items != null && threadItem.Items.Count > 0)
            {
                IMsgItem lastMsgItem = threadItem.Items[threadItem.Items.Count - 1];

                if (lastMsgItem.Attachments.Count > 0)
                {
                    // Scans backwards so the last text attachment in the list wins: with [image,
                    // text A, text B], B's title is shown.
                    for (int nIndex = lastMsgItem.Attachments.Count - 1; nIndex >= 0; nIndex--)
                    {
                        IAttachment msgAttachment = lastMsgItem.Attachments[nIndex];

                        if (msgAttachment.MediaType == MediaType.Text)
                        {
                            lbContent.Text = msgAttachment.Title;
                            break;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(lastMsgItem.Body))
                {
                    lbContent.Text = lastMsgItem.Body;
                }
            }

            // A zero tick count is the default DateTime, so the localized fallback is shown
            // instead of the year 0001; otherwise the date is shown to the minute, without
            // seconds.
            lbDate.Text = threadItem.Time.Ticks == 0 ? ML.GetText("INF_Unknown_Numbers", "N/A") : threadItem.Time.ToString("yyyy/MM/dd HH:mm");

            string chatName = threadItem.ChatName;

            // An empty chat name becomes a localized broadcast label for broadcast chats and the
            // same fallback text as an unknown date for all others.
            if (string.IsNullOrEmpty(chatName))
            {
                if (threadItem.ChatType == SmsChatType.BroadCast)
                {
                    chatName = ML.GetText("INF_Broadcast", "Broadcast");
                }
                else
                {
                    chatName = ML.GetText("INF_Unknown_Numbers", "N/A");
                }
            }

            // Reset before counting so a repeated load does not add to the old total; for five
            // messages with one empty, the title reads "Name(4)".
            TotalMsgCount = 0;

            foreach (IMsgItem msgItem in threadItem.Items)
            {
                if (IsValidMsgItem(msgItem))
                {
                    TotalMsgCount++;
                }
            }

            lbRecevier.Text = string.Format("{0}({1})", chatName, TotalMsgCount);

            // Recovered threads are marked by turning all three labels orange.
            if (IRecoveryDataItemHelper.IsRecovered(threadItem))
            {
                lbRecevier.ForeColor = lbContent.ForeColor = lbDate.ForeColor = Color.FromArgb(255, 120, 0);
            }

            // Errors while choosing the avatar are swallowed, so the avatar stays as it was when
            // the error occurred.
            try
            {
                imgContact.Image = null;
                imgContactCover.Visible = false;

                if (isWhatsApp)
                {
                    IWhatsappThread three = threadItem as IWhatsappThread;

                    if (three != null && three.ChatIcon != null)
                    {
                        imgContact.Image = three.ChatIcon.GetThumbnailImage(imgContact.Size);
                        imgContactCover.Visible = true;
                        // Returning here skips the group and contact fallbacks below.
                        return;
                    }
                }

                if (threadItem.ChatType == SmsChatType.Group)
                {
                    imgContact.SkinName = "BigWhatsAppContact(Group)";
                }
                else
                {
                    Image img = GetHeaderImg(threadItem);

                    if (img != null)
                    {
                        imgContact.Image = img;
                        // The cover overlay is shown only over a real image, never over a skin.
                        imgContactCover.Visible = true;
                    }
                    else
                    {
                        imgContact.SkinName = "BigWhatsAppContact(Single)";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a 200x200 thumbnail of the first number entry's head image, or null when there
        /// are no entries or any step throws.
        /// </summary>
        public static Image GetHeaderImg(IMsgThread threadItem)
        {
            try
            {
                if ((threadItem.NumberInfos != null) && (threadItem.NumberInfos.Count > 0))
                {
                    return threadItem.NumberInfos[0].HeadImage.GetThumbnailImage(new Size(200, 200));
                }
            }
            catch  
            {
            }

            return null;
        }

        /// <summary>
        /// A message counts when it has at least one attachment or a non-empty body.
        /// </summary>
        public static bool IsValidMsgItem(IMsgItem item)
        {
            if (item.Attachments.Count == 0 && string.IsNullOrEmpty(item.Body))
            {
                return false;
            }

            return true;
        }

        protected override WUL.Ctrls.GCheckBox InitCheckBox()
        {
            // Hands the base list item the designer's checkbox to use for row selection.
            return this.checkBoxSelect;
        }

        #endregion

        #region Public Properties

        public IMsgThread Thread
        {
            get
            {
                return this.threadItem;
            }
        }

        /// <summary>
        /// Set only by LoadSMSThread, so it stays 0 until the row loads.
        /// </summary>
        public int TotalMsgCount
        {
            get;
            private set;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 364x60 row with one Content subitem. The label texts set here are
        /// cleared by LoadSMSThread.
        /// </summary>
        private void InitializeComponent()
        {
            this.Content = new WUL.Ctrls.GCustomListViewSubItem();
            this.lbDate = new WUL.Ctrls.GLabel();
            this.lbContent = new WUL.Ctrls.GLabel();
            this.lbRecevier = new WUL.Ctrls.GLabel();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.pnlContact = new WUL.Ctrls.GPanel();
            this.imgContact = new WUL.Ctrls.GImage();
            this.imgContactCover = new WUL.Ctrls.GImage();
            this.Content.SuspendLayout();
            this.pnlContact.SuspendLayout();
            ((ISupportInitialize)(this.imgContact)).BeginInit();
            ((ISupportInitialize)(this.imgContactCover)).BeginInit();
            this.SuspendLayout();
            // 
            // Content
            // 
            this.Content.GControls.Add(this.lbDate);
            this.Content.GControls.Add(this.lbContent);
            this.Content.GControls.Add(this.lbRecevier);
            this.Content.GControls.Add(this.checkBoxSelect);
            this.Content.GControls.Add(this.pnlContact);
            this.Content.Name = "Content";
            this.Content.Width = 340;
            // 
            // lbDate
            // 
            this.lbDate.DockWithMargin = true;
            this.lbDate.Font = new Font("Tahoma", 8F);
            this.lbDate.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbDate.Location = new Point(214, 8);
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
            this.lbContent.Location = new Point(108, 30);
            this.lbContent.Margin = new Padding(1, 0, 0, 2);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new Size(226, 20);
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
            this.lbRecevier.Location = new Point(108, 8);
            this.lbRecevier.Margin = new Padding(1, 8, 3, 3);
            this.lbRecevier.MaximumSize = new Size(115, 0);
            this.lbRecevier.MinimumSize = new Size(115, 14);
            this.lbRecevier.Name = "lbRecevier";
            this.lbRecevier.Size = new Size(115, 20);
            this.lbRecevier.Text = "张三";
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
            // pnlContact
            // 
            this.pnlContact.GControls.Add(this.imgContact);
            this.pnlContact.GControls.Add(this.imgContactCover);
            this.pnlContact.Location = new Point(56, 8);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new Size(44, 44);
            // 
            // imgContact
            // 
            this.imgContact.Location = new Point(2, 2);
            this.imgContact.Name = "imgContact";
            this.imgContact.Size = new Size(40, 40);
            this.imgContact.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgContact.SkinName = "BigWhatsAppContact";
            // 
            // imgContactCover
            // 
            this.imgContactCover.Location = new Point(2, 2);
            this.imgContactCover.Name = "imgContactCover";
            this.imgContactCover.Size = new Size(40, 40);
            this.imgContactCover.SkinName = "BigWhatsAppContact(3)";
            // 
            // SocialAppThreadListItem
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ForeColor = Color.FromArgb(71, 71, 71);
            this.GControls.Add(this.Content);
            this.Name = "SocialAppThreadListItem";
            this.Size = new Size(364, 60);
            this.SubItems.Add(this.Content);
            this.View = View.Details;
            this.Content.ResumeLayout(false);
            this.pnlContact.ResumeLayout(false);
            ((ISupportInitialize)(this.imgContact)).EndInit();
            ((ISupportInitialize)(this.imgContactCover)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
