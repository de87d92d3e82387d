/*
 * Shows one SMS conversation as a checkable row in a list, with the contact names, a preview of
 * the latest content, the date and an avatar. The constructor only stores the thread and contact
 * list. OnLoad then calls LoadSMSThread, which fills the labels and works out displayName and
 * contactStr. The Thread, DisplayName and ContactsName properties expose those values to callers.
 * OnSelectedChanged switches the avatar overlay skin to follow the selection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class MsgThreadListItem : GCustomListViewItem
    {
        /// <summary>
        /// contactStr and displayName stay empty until LoadSMSThread runs. They are read back
        /// through ContactsName and DisplayName.
        /// </summary>
        ISmsThread threadItem;
        IContactList contactList;
        string contactStr;
        string displayName;

        System.ComponentModel.IContainer components;
        GCustomListViewSubItem Content;
        GCheckBox checkBoxSelect;
        GLabel lbRecevier;
        GLabel lbContent;
        GLabel lbDate;
        GPanel pnlContact;
        GImage imgContact;
        GImage imgContactCover;

        /// <summary>
        /// Stores the inputs only; the labels are filled later, when the base class raises OnLoad.
        /// </summary>
        public MsgThreadListItem(ISmsThread thread, IContactList contacts)
            : base()
        {
            InitializeComponent();
            this.threadItem = thread;
            this.contactList = contacts;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.LoadSMSThread();
        }

        public void LoadSMSThread()
        {
            // Both strings must be reset first, because contactStr is built with += below. Without
            // the reset, calling this again would append to the old names.
            contactStr = displayName = string.Empty;

            // Recovered threads get a different text color on all three labels.
            if (IRecoveryDataItemHelper.IsRecovered(this.threadItem))
            {
                lbRecevier.ForeColor = 
                    lbContent.ForeColor = lbDate.ForeColor = Color.FromArgb(255, 120, 0);
            }

            lbRecevier.Text = lbDate.Text = lbContent.Text = string.Empty;

            // The thread snippet wins; otherwise the last message is used. If that message has
            // attachments, they are scanned from last to first and the first photo title found is
            // shown. If it has attachments but none is a photo, the body is not used and the
            // content stays empty.
            if (!string.IsNullOrEmpty(threadItem.Snippet))
            {
                lbContent.Text = threadItem.Snippet;
            }
            else if (threadItem.Items != null && threadItem.Items.Count > 0)
            {
                ISmsItem item = threadItem.Items[threadItem.Items.Count - 1];

                if (item.Attachments.Count > 0)
                {
                    for (int index = item.Attachments.Count - 1; index >= 0; index--)
                    {
                        IAttachment attachment = item.Attachments[index];
                        if (attachment.MediaType == MediaType.Photo)
                        {
                            lbContent.Text = attachment.Title;
                            break;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(item.Body))
                {
                    lbContent.Text = item.Body;
                }
            }

            // A zero Ticks value is the default DateTime, so the localized unknown text is shown
            // instead of a date.
            lbDate.Text = (threadItem.Time.Ticks == 0) ? ML.GetText("INF_Unknown_Numbers", "N/A") : threadItem.Time.ToString("yyyy/MM/dd HH:mm");

            // A thread counts as a group when it has more than one number.
            bool isGroup = threadItem.Numbers != null && threadItem.Numbers.Length > 1;
            // After the loop this holds the lookup for the last number. The single-contact avatar
            // branch below relies on that.
            IContact contactItem = null;

            List<String> contactStrList = new List<string>();
            // A null Numbers array is treated as empty, which leads to the unknown-name fallback
            // further down.
            foreach (string number in threadItem.Numbers ?? new string[0])
            {
                contactItem = iOS12Helper.FindContactByNumberOrEmail(contactList, number);
                String contactName = String.Empty;
                if (contactItem != null)
                {
                    contactName = contactItem.FullName;
                }
                else if (!String.IsNullOrEmpty(number))
                {
                    contactName = number;
                }
                else
                {
                    contactName = ML.GetText("INF_Unknown_Numbers", "N/A");
                }

                // Names are de-duplicated after lookup, so two numbers belonging to one contact
                // produce a single entry.
                if (!contactStrList.Contains(contactName))
                {
                    contactStrList.Add(contactName);
                }
            }

            // Joins the names with "; ". For example, ["Ann", "555"] becomes "Ann; 555".
            for (int i = 0; i < contactStrList.Count; i++)
            {
                String contactName = contactStrList[i];
                contactStr += contactName;
                if (i < contactStrList.Count - 1)
                {
                    contactStr += "; ";
                }
            }

            // Groups prefer the thread's own DisplayName and fall back to the joined names; single
            // threads always use the joined names.
            if (isGroup)
            {
                displayName = threadItem.DisplayName;
                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = this.contactStr;
                }
            }
            else
            {
                displayName = contactStr;
            }
            if (string.IsNullOrEmpty(displayName))
            {
                displayName = contactStr = ML.GetText("INF_Unknown_Numbers", "N/A");
            }

            // Shows the name followed by the message count, for example "Ann(12)".
            lbRecevier.Text = string.Format("{0}({1})", displayName, threadItem.Items.Count);

            // Image decoding errors are swallowed here, so the labels set above are kept even if
            // the avatar fails.
            try
            {
                imgContact.Image = null;
                imgContactCover.Visible = false;
                if (isGroup)
                {
                    imgContact.SkinName = "BigWhatsAppContact(Group)";
                }
                else if (contactItem != null)
                {
                    if (contactItem.PictureData != null)
                    {
                        imgContact.SkinName = string.Empty;
                        // The contact photo is scaled to the imgContact size, and the cover is
                        // shown over it only in this case.
                        Image newImage = Image.FromStream(new MemoryStream(contactItem.PictureData));
                        imgContact.Image = new Bitmap(newImage, imgContact.Size);
                        imgContactCover.Visible = true;
                    }
                    else
                    {
                        imgContact.SkinName = "BigWhatsAppContact(Single)";
                    }
                }
                else
                {
                    imgContact.SkinName = "BigWhatsAppContact(Single)";
                }
            }
            catch { }
        }


        /// <summary>
        /// Gives the base class the checkbox it uses for selection.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return checkBoxSelect;
        }


        public ISmsThread Thread
        {
            get { return threadItem; }
        }

        public string DisplayName
        {
            get { return displayName; }
        }

        public string ContactsName
        {
            get { return contactStr; }
        }


        /// <summary>
        /// The cover skin follows the selection state. It is only visible when a contact photo was
        /// loaded.
        /// </summary>
        protected override void OnSelectedChanged(GCustomListSelectItemEventArgs e)
        {
            base.OnSelectedChanged(e);
            if (e.NewState)
            {
                imgContactCover.SkinName = "BigWhatsAppContact(4)";
            }
            else
            {
                imgContactCover.SkinName = "BigWhatsAppContact(3)";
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

         void InitializeComponent()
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
            ((System.ComponentModel.ISupportInitialize)(this.imgContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactCover)).BeginInit();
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
            this.lbDate.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbDate.Location = new System.Drawing.Point(214, 8);
            this.lbDate.Margin = new System.Windows.Forms.Padding(1, 8, 3, 3);
            this.lbDate.MaximumSize = new System.Drawing.Size(110, 0);
            this.lbDate.MinimumSize = new System.Drawing.Size(110, 14);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(110, 20);
            this.lbDate.TabIndex = 1;
            this.lbDate.Text = "2015/02/02 15:15:15";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDate.WordWrap = false;
            // 
            // lbContent
            // 
            this.lbContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbContent.AutoEllipsis = true;
            this.lbContent.DockWithMargin = true;
            this.lbContent.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbContent.Location = new System.Drawing.Point(108, 30);
            this.lbContent.Margin = new System.Windows.Forms.Padding(1, 0, 0, 2);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(226, 20);
            this.lbContent.TabIndex = 3;
            this.lbContent.Text = "你这个鸟人，你老婆又让你回家了...";
            this.lbContent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbContent.WordWrap = false;
            // 
            // lbRecevier
            // 
            this.lbRecevier.AutoEllipsis = true;
            this.lbRecevier.DockWithMargin = true;
            this.lbRecevier.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.lbRecevier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbRecevier.Location = new System.Drawing.Point(108, 8);
            this.lbRecevier.Margin = new System.Windows.Forms.Padding(1, 8, 3, 3);
            this.lbRecevier.MaximumSize = new System.Drawing.Size(115, 0);
            this.lbRecevier.MinimumSize = new System.Drawing.Size(115, 14);
            this.lbRecevier.Name = "lbRecevier";
            this.lbRecevier.Size = new System.Drawing.Size(115, 20);
            this.lbRecevier.Text = "二际";
            this.lbRecevier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRecevier.WordWrap = false;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxSelect.Location = new System.Drawing.Point(0, 7);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 47);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 1;
            this.checkBoxSelect.TabStop = true;
            // 
            // pnlContact
            // 
            this.pnlContact.GControls.Add(this.imgContact);
            this.pnlContact.GControls.Add(this.imgContactCover);
            this.pnlContact.Location = new System.Drawing.Point(56, 8);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(44, 44);
            // 
            // imgContact
            // 
            this.imgContact.Location = new System.Drawing.Point(2, 2);
            this.imgContact.Name = "imgContact";
            this.imgContact.Size = new System.Drawing.Size(40, 40);
            this.imgContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgContact.SkinName = "BigWhatsAppContact";
            // 
            // imgContactCover
            // 
            this.imgContactCover.Location = new System.Drawing.Point(2, 2);
            this.imgContactCover.Name = "imgContactCover";
            this.imgContactCover.Size = new System.Drawing.Size(40, 40);
            this.imgContactCover.SkinName = "BigWhatsAppContact(3)";
            // 
            // MsgThreadListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.GControls.Add(this.Content);
            this.Name = "MsgThreadListItem";
            this.Size = new System.Drawing.Size(364, 60);
            this.SubItems.Add(this.Content);
            this.View = System.Windows.Forms.View.Details;
            this.Content.ResumeLayout(false);
            this.pnlContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactCover)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
