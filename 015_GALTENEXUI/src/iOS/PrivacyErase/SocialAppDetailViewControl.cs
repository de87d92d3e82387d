/*
 * Shows one chat thread in a list box, newest message first, loading older rows in batches
 * whenever the user scrolls to the top. ShowSmsItems resets the loading state, fills the header
 * through GetContacts, and calls ShowSmsList. ShowSmsList walks the messages backwards and inserts
 * every row at index 0, so the list reads oldest to newest. curLoadingSmsItemIndex, lastSmsItem
 * and lastMultiThreadUserName carry the walk across batches. needScrollBottom decides whether item
 * resizes keep the view pinned to the bottom. The Scroll handler is detached around every
 * programmatic clear or scroll so that those changes do not trigger loading.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;
using ZALRELIN;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    //详细信息展示时的右侧面板控件
    internal class SocialAppDetailViewControl : GUserControl
    {
        #region 变量
        /// <summary>
        /// This caps the rows inserted per batch, sender and time rows included, not the number of
        /// messages.
        /// </summary>
        private const int ShowSmsListItemCountOnce = 30;//显示微信聊天数据时，每加载30条聊天消息一次

        /// <summary>
        /// ShowSmsList refuses to load while this is true.
        /// </summary>
        private bool isShowFirstSmsItem = false;
        private IMsgItemList selectedMsgList;
        private bool isManypersonThread = false;
        /// <summary>
        /// Holds the sender name of the last name row inserted. It is cleared by any message of my
        /// own, so the next incoming sender is named again.
        /// </summary>
        private string lastMultiThreadUserName = "";
        private const int IntervalHours = 1;//(小时)
        /// <summary>
        /// Holds the message object processed last. ShowSmsList skips an index that holds this same
        /// object.
        /// </summary>
        private IMsgItem lastSmsItem;
        private IContactList contactList;
        /// <summary>
        /// Holds the index of the next message to load, counting down from Count-1. A value of -1
        /// means nothing is left.
        /// </summary>
        private int curLoadingSmsItemIndex = -1;
        /// <summary>
        /// When true, item resizes keep the list scrolled to the bottom. Every scroll except a
        /// thumb drop at the maximum position clears it.
        /// </summary>
        private bool needScrollBottom = true;

        private IContainer components = null;
        private GCustomListBox smsListBox;
        private GPanel pnlTop;
        private GImage imgMask;
        private GPanel plContact;
        private GLabel lbContact;
        private GLabel lbSend;
        private GImage imgContact;

        #endregion

        #region 构造函数
        public SocialAppDetailViewControl()
        {
            
            InitializeComponent();
            // Scrollbars stay hidden until the pointer enters the list.
            this.smsListBox.ScrollBars = GScrollBars.None;

        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.lbSend.Text = ML.GetText("INF_Send", "To");
            this.lbContact.ForeColor = CommonNewUtil.WindowTitle;

            this.smsListBox.LineScroll = false;
        }

        #region 由外部调用的方法
        public void ShowSmsItems(IContactList contactList, IMsgThread thread, bool isWhatsApp)
        {
            this.contactList = contactList;
            IMsgItemList records = thread.Items;

            // Detached so that any Scroll event raised by the clear does not reach
            // smsListBox_Scroll and load rows from the previous list.
            this.smsListBox.Scroll -= new ScrollEventHandler(this.smsListBox_Scroll);
            this.smsListBox.Items.Clear();
            this.smsListBox.Scroll += new ScrollEventHandler(this.smsListBox_Scroll);

            // With 45 messages, loading starts at index 44. A null list leaves -1, so nothing
            // loads.
            curLoadingSmsItemIndex = records != null ? records.Count - 1 : -1;
            lastMultiThreadUserName = string.Empty;
            needScrollBottom = true;

            if (records == null)
            {
                return;
            }

            bool manyPerson = this.GetContacts(thread, isWhatsApp);

            isShowFirstSmsItem = false;
            this.selectedMsgList = records;
            isManypersonThread = manyPerson;
            lastSmsItem = null;
            // Loads the first batch of at most about 30 rows, then shows the newest messages at
            // the bottom.
            this.ShowSmsList(records, manyPerson);

            this.smsListBox.ScrollToBottom();
        }

        private bool GetContacts(IMsgThread thread, bool isWhatsApp)
        {
            // A chat counts as a group only when its ChatType is ReceiveGroup. The title prefers
            // ChatName and falls back to DisplayName.
            bool manyPerson = thread.ChatType == SmsChatType.ReceiveGroup;
            lbContact.Text = !string.IsNullOrEmpty(thread.ChatName) ? thread.ChatName : thread.DisplayName;

            this.imgContact.Image = null;

            if (isWhatsApp)
            {
                var wsAppThread = thread as IWhatsappThread;
                // For WhatsApp, a chat icon takes priority and skips the default skins below. The
                // mask is shown over the icon.
                if (wsAppThread != null && wsAppThread.ChatIcon != null)
                {
                    this.imgContact.Image = wsAppThread.ChatIcon.GetThumbnailImage(imgContact.Size);
                    imgMask.Visible = true;
                    return manyPerson;
                }
            }

            if (manyPerson)
            {
                this.imgContact.SkinName = "WhatsAppContact(Group)";
            }
            else
            {
                // For single chats, the thread's header image is used with the mask. Without one,
                // the default single skin is used and the mask is hidden.
                Image headerImg = SocialAppThreadListItem.GetHeaderImg(thread);
                if (headerImg != null)
                {
                    this.imgContact.Image = headerImg;
                    imgMask.Visible = true;
                }
                else
                {
                    imgMask.Visible = false;
                    this.imgContact.SkinName = "WhatsAppContact(Single)";
                }
            }

            return manyPerson;
        }

        public void ClearSubItems()
        {
            // Forgets the caller's list; the thread keeps its messages.
            this.selectedMsgList = null;

            // With selectedMsgList null, a later scroll to the top makes ShowSmsList return false,
            // so no rows return.
            this.smsListBox.Scroll -= new ScrollEventHandler(this.smsListBox_Scroll);
            this.smsListBox.Items.Clear();
            this.smsListBox.Scroll += new ScrollEventHandler(this.smsListBox_Scroll);

            lbContact.Text = string.Empty;
            imgContact.SkinName = "WhatsAppContact(Single)";
        }
        #endregion

        #region 读取列表信息显示

        private bool ShowSmsList(IMsgItemList smsList, bool manyPerson)
        {
            // Returns true whenever it ran, even if it added nothing. smsListBox_Scroll relies on
            // this to restore the scroll position.
            if (isShowFirstSmsItem || smsList == null)
            {
                return false;
            }

            try
            {
                // The cap is checked before each message, so one message can overshoot it. At 59
                // items, a message with 3 attachments plus a name row and a time row ends at 64.
                int itemCount = smsListBox.Items.Count + ShowSmsListItemCountOnce;
                while (curLoadingSmsItemIndex >= 0)
                {
                    if (smsListBox.Items.Count >= itemCount)//smsListBox 整个列表中item 的个数不超过30个
                    {
                        //超过的话，则返回，列表也不必再刷新了。
                        break;
                    }

                    IMsgItem sms = smsList[curLoadingSmsItemIndex];
                    if (lastSmsItem == sms)
                    {
                        curLoadingSmsItemIndex--;
                        continue;
                    }

                    lastSmsItem = sms;
                    if (SocialAppMsgListItem.IsSendByMe(sms))
                    {
                        // After my own message, the next incoming group message shows its sender
                        // name again, even if that sender was named before.
                        lastMultiThreadUserName = string.Empty;
                    }

                    bool isSmsText = true;
                    if (sms.Attachments.Count == 0)//传过来的短信是文本类型
                    {
                        //如果为文本类型的短信，则不显示联系人信息，如一个对象发送了一个文本，另一个对象跟着发送了一
                        //张图片。那么，最有的这个图片，需要显示联系人信息。即再封装成一个item显示其为文本
                        isSmsText = ShowTextSms(sms, manyPerson);//一个item项
                    }
                    else
                    {
                        // Adds one row per attachment. isSmsText stays true here, so sender and
                        // time rows follow.
                        for (int i = 0; i < sms.Attachments.Count; i++)//联系人中的附加内容
                        {
                            AddMmsListItem(sms, string.Empty, i);
                        }
                    }

                    curLoadingSmsItemIndex--;
                    // After the decrement, the index points at the next older message. Because
                    // rows are inserted at index 0, the sender and time rows land above the
                    // message they describe. A text message with an empty body returns false and
                    // gets no such rows unless it is the oldest message.
                    if (isSmsText || curLoadingSmsItemIndex < 0)
                    {
                        if (curLoadingSmsItemIndex >= 0)
                        {
                            IMsgItem lastSms = smsList[curLoadingSmsItemIndex];
                            //显示联系人
                            ShowSmsSender(sms, lastSms, manyPerson);
                            //显示文本短信发送时间
                            ShowSmsTime(sms, lastSms);
                        }
                        else if (smsListBox.Items.Count > 0)//如果短信都已加载完，则在末行显示发送的联系人及短信的时间信息
                        {
                            // For the oldest message there is no neighbour to compare against, so
                            // its sender and time are shown whenever the list is not empty.
                            ShowSmsSender(sms, null, manyPerson);
                            ShowSmsTime(sms, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ShowSmsList: " + ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }

            return true;
        }

        void item_AfterSizeChanged(object sender, EventArgs e)
        {
            // Items can change height after insertion. While the user has not scrolled away, the
            // view is pulled back to the bottom, with the handler detached so that this scroll
            // neither clears the flag nor loads more rows.
            if (needScrollBottom)
            {               
                this.smsListBox.Scroll -= new ScrollEventHandler(this.smsListBox_Scroll);
                this.smsListBox.ScrollToBottom();
                this.smsListBox.Scroll += new ScrollEventHandler(this.smsListBox_Scroll);
            }
        }

        /// <summary>
        /// 为微信聊天记录UserControl右侧控件添加item
        /// </summary>
        /// <param name="item"></param>
        private void AddSmsListItem(GCustomListItem item)
        {
            smsListBox.BeginUpdate();

            try
            {
                // Inserting at index 0 while walking from newest to oldest leaves the list in
                // chronological order from top to bottom.
                smsListBox.Items.Insert(0, item);
            }
            finally
            {
                smsListBox.EndUpdate();
            }
        }


        private void ShowSmsSender(IMsgItem sms, IMsgItem lastSms, bool manyPerson)
        {
            // Names are shown only in group chats and only for incoming messages. ContactName is
            // used, falling back to Number when it is empty.
            if (manyPerson && !SocialAppMsgListItem.IsSendByMe(sms))
            {
                string curSendName = string.IsNullOrEmpty(sms.ContactName) ? sms.Number : sms.ContactName;

                bool showName = true;
                if (lastSms != null)
                {
                    string lastName = string.IsNullOrEmpty(lastSms.ContactName) ? lastSms.Number : lastSms.ContactName;
                    // Example: if the older neighbour and the current message both come from
                    // "Ann", no name row is added. A name equal to lastMultiThreadUserName, or an
                    // empty name, is also suppressed.
                    if (!string.IsNullOrEmpty(lastName) && curSendName == lastName)
                    {
                        showName = false;
                    }
                }
                if (curSendName != lastMultiThreadUserName && !string.IsNullOrEmpty(curSendName) && showName)
                {
                    lastMultiThreadUserName = curSendName;
                    SocialAppCommonListItem item = new SocialAppCommonListItem(curSendName, smsListBox.Width,
                                                                   ContentAlignment.MiddleLeft);
                    AddSmsListItem(item);//为聊天记录UserControl右侧控件添加item
                }
            }//如果发送一个文本的联系人和阅读列表的联系人不相同，则多加一个显示联系人名称的item
        }

        //item 中要显示的时间 如： 6/26/2017 17:59
        //当两条短信的间隔时间大于1小时时，才会显示

        private void ShowSmsTime(IMsgItem curItem, IMsgItem lastItem)
        {
            //如果上一个item是空，或者当前item 发送时间距上一个item不少于1小时，则显示时间
            if (lastItem == null || curItem.Time.Subtract(lastItem.Time).TotalHours >= IntervalHours)
            {
                // Shown when there is no older neighbour or the gap is at least one hour. 17:59
                // after 16:58 (1.02 h) shows a row; 17:30 after 16:45 (0.75 h) does not. Month and
                // day are not zero-padded, so 5 June 2017 at 9:05 reads "6/5/2017 09:05".
                SocialAppCommonListItem item = new SocialAppCommonListItem(string.Format("{0}/{1}/{2} {3:D2}:{4:D2}",
                                                curItem.Time.Month, curItem.Time.Day, curItem.Time.Year, curItem.Time.Hour, curItem.Time.Minute), smsListBox.Width);


                AddSmsListItem(item);
            }

        }

        #endregion

        #region 鼠标事件

        private void smsListBox_MouseEnter(object sender, EventArgs e)
        {
            // Scrollbars are visible only while the pointer is over the list.
            this.smsListBox.ScrollBars = GScrollBars.Both;
        }

        private void smsListBox_MouseLeave(object sender, EventArgs e)
        {
            this.smsListBox.ScrollBars = GScrollBars.None;

        }

        private void smsListBox_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Only a thumb released at the maximum position keeps the list pinned to the
                // bottom. Wheel, arrow or mid-range scrolling clears the pin, so later item
                // resizes no longer move the view.
                if (this.smsListBox.VerticalScroll.MaxPosition <= e.NewValue && e.Type == ScrollEventType.ThumbPosition)
                {
                    needScrollBottom = true;
                }
                else
                {
                    needScrollBottom = false;
                }

                if (e.NewValue == 0)
                {
                    int count = this.smsListBox.VerticalScroll.MaxPosition;
                    //已经滚动到最上面
                    if (this.ShowSmsList(this.selectedMsgList, this.isManypersonThread))
                    {
                        this.smsListBox.Scroll -= new ScrollEventHandler(this.smsListBox_Scroll);
                        int newcount = this.smsListBox.VerticalScroll.MaxPosition;
                        // Loading older rows grows MaxPosition by their height. Scrolling by that
                        // growth, for example from 1000 to 1600 and so to position 600, keeps the
                        // previously top row in view. The handler is detached so that this jump
                        // does not re-enter loading.
                        this.smsListBox.ScrollToVerticalPos(newcount - count);
                        this.smsListBox.Scroll += new ScrollEventHandler(this.smsListBox_Scroll);

                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("SmsWizardPage listViewControl_Scroll： " + ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
        }

        #endregion
        //显示短信之前：判断短信是否为空
        /// <summary>
        /// 显示传过来的短信
        /// </summary>
        /// <param name="sms"></param>
        /// <param name="manyPerson"></param>
        //可以包含时间、发送人、所有文本内容、表情、附件内容  （如一个文本就需要这3个item）
        public bool ShowTextSms(IMsgItem sms, bool manyPerson)
        {
            // A null or empty body adds nothing and returns false. ShowSmsList then skips the
            // sender and time rows for that message.
            if (string.IsNullOrEmpty(sms.Body))
            {
                return false;
            }
            SocialAppMsgListItem bodyitem = null;

            // The width excludes the list's horizontal padding, 10 + 20 = 30 px from the designer,
            // so the row fits inside it.
            bodyitem = new SocialAppMsgListItem(sms, string.Empty, smsListBox.Width - smsListBox.Padding.Horizontal);

            bodyitem.AfterSizeChanged += new EventHandler(item_AfterSizeChanged);
            this.AddSmsListItem(bodyitem);
            return true;
        }


        private void AddMmsListItem(IMsgItem sms, string text, int attachIndex)
        {
            SocialAppMsgListItem item = null;
            // ShowSmsList always passes an attachment index of 0 or more. An index of -1 selects
            // the plain-text constructor with the text argument.
            if (attachIndex > -1)
            {
                item = new SocialAppMsgListItem(sms, attachIndex, smsListBox.Width - smsListBox.Padding.Horizontal);
            }
            else
            {
                item = new SocialAppMsgListItem(sms, text, smsListBox.Width - smsListBox.Padding.Horizontal);
            }
            item.AfterSizeChanged += new EventHandler(item_AfterSizeChanged);

            this.AddSmsListItem(item);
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
        /// The Scroll handler is first attached here, and every -=/+= pair elsewhere keeps exactly
        /// one subscription.
        /// </summary>
        private void InitializeComponent()
        {
            this.smsListBox = new GCustomListBox();
            this.pnlTop = new GPanel();
            this.imgMask = new GImage();
            this.plContact = new GPanel();
            this.lbContact = new GLabel();
            this.lbSend = new GLabel();
            this.imgContact = new GImage();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)(this.imgMask)).BeginInit();
            this.plContact.SuspendLayout();
            ((ISupportInitialize)(this.imgContact)).BeginInit();
            this.SuspendLayout();
            // 
            // smsListBox
            // 
            this.smsListBox.BackColor = Color.Transparent;
            this.smsListBox.BorderStyle = BorderStyle.None;
            this.smsListBox.Dock = DockStyle.Fill;
            this.smsListBox.FloatScrollBar = true;
            this.smsListBox.FrameSelectionBorderColor = Color.Transparent;
            this.smsListBox.FrameSelectionFillColor = Color.Transparent;
            this.smsListBox.HideSelection = true;
            this.smsListBox.HighlightBackColor = Color.Transparent;
            this.smsListBox.HighlightForeColor = Color.FromArgb(88, 88, 88);
            this.smsListBox.HighlightNoFocusBackColor = Color.Transparent;
            this.smsListBox.HighlightNoFocusForeColor = Color.FromArgb(88, 88, 88);
            this.smsListBox.LineScroll = false;
            this.smsListBox.Location = new Point(0, 48);
            this.smsListBox.Name = "smsListBox";
            this.smsListBox.Padding = new Padding(10, 0, 20, 0);
            this.smsListBox.Size = new Size(433, 414);
            this.smsListBox.TabStop = true;
            this.smsListBox.Scroll += new ScrollEventHandler(this.smsListBox_Scroll);
            this.smsListBox.MouseEnter += new EventHandler(this.smsListBox_MouseEnter);
            this.smsListBox.MouseLeave += new EventHandler(this.smsListBox_MouseLeave);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.FromArgb(240, 240, 240);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.GControls.Add(this.plContact);
            this.pnlTop.GControls.Add(this.lbSend);
            this.pnlTop.GControls.Add(this.imgContact);
            this.pnlTop.GControls.Add(this.imgMask);
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(433, 48);
            // 
            // imgMask
            // 
            this.imgMask.ImageLocation = "";
            this.imgMask.Location = new Point(14, 10);
            this.imgMask.Name = "imgMask";
            this.imgMask.Size = new Size(28, 28);
            this.imgMask.SkinName = "WhatsAppContact(Mask)";
            this.imgMask.TabIndex = 19;
            // 
            // plContact
            // 
            this.plContact.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plContact.AutoScroll = true;
            this.plContact.ForeColor = Color.FromArgb(74, 74, 74);
            this.plContact.GControls.Add(this.lbContact);
            this.plContact.Location = new Point(83, 2);
            this.plContact.Margin = new Padding(0);
            this.plContact.Name = "plContact";
            this.plContact.ScrollBars = GScrollBars.None;
            this.plContact.Size = new Size(335, 44);
            this.plContact.TabIndex = 18;
            // 
            // lbContact
            // 
            this.lbContact.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbContact.AutoEllipsis = true;
            this.lbContact.BackColor = Color.Transparent;
            this.lbContact.Font = new Font("Tahoma", 9F);
            this.lbContact.Location = new Point(0, 2);
            this.lbContact.Margin = new Padding(0);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new Size(335, 40);
            this.lbContact.TabIndex = 5;
            this.lbContact.Text = "Contact";
            this.lbContact.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbSend
            // 
            this.lbSend.AutoEllipsis = true;
            this.lbSend.AutoSize = true;
            this.lbSend.Font = new Font("Tahoma", 8F);
            this.lbSend.ForeColor = Color.Gray;
            this.lbSend.Location = new Point(54, 17);
            this.lbSend.Margin = new Padding(0);
            this.lbSend.MaximumSize = new Size(200, 0);
            this.lbSend.Name = "lbSend";
            this.lbSend.Size = new Size(23, 13);
            this.lbSend.TabIndex = 16;
            this.lbSend.Text = "To:";
            this.lbSend.TextAlign = ContentAlignment.MiddleLeft;
            this.lbSend.WordWrap = false;
            // 
            // imgContact
            // 
            this.imgContact.ImageLocation = "";
            this.imgContact.Location = new Point(14, 10);
            this.imgContact.Name = "imgContact";
            this.imgContact.Size = new Size(28, 28);
            this.imgContact.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgContact.SkinName = "WhatsAppContact";
            this.imgContact.TabIndex = 17;
            // 
            // SocialAppDetailViewControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.GControls.Add(this.smsListBox);
            this.GControls.Add(this.pnlTop);
            this.Name = "SocialAppDetailViewControl";
            this.Size = new Size(433, 462);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((ISupportInitialize)(this.imgMask)).EndInit();
            this.plContact.ResumeLayout(false);
            ((ISupportInitialize)(this.imgContact)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
