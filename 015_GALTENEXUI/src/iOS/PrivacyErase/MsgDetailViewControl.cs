/*
 * Shows one message thread in a scrolling list, newest messages first, and loads older ones in
 * batches as the user scrolls to the top. ShowSmsItems resets the state and fills the header, then
 * calls ShowSmsList, which walks the thread's items from the last index down. Each row is inserted
 * at index 0, so older rows end up above newer ones. Sender and time header rows are inserted
 * after their message, which places them above it. The scroll handler calls ShowSmsList again at
 * the top and adjusts the scroll position so the view stays on the same row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using System.Diagnostics;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// 显示Sms的会话记录
    /// </summary>
    [ToolboxItem(false)]
    class MsgDetailViewControl : GUserControl
    {
        /// <summary>
        /// The batch limit counts list rows, not messages: sender and time headers and each
        /// attachment row count too, and one message can overshoot the limit.
        /// </summary>
        const int ShowSmsListItemCountOnce = 30;        // 每次显示sms条目的数量
        bool isShowFirstSmsItem = false;                // 是否已经显示第一条信息  
        /// <summary>
        /// Kept so the scroll handler can load further batches from the same list.
        /// </summary>
        ZALRELIN.Device.ISmsItemList selectedSmsList;        // 当前显示的的会话记录
        bool isManypersonThread;                        // 当前会话是不是来自群发
        /// <summary>
        /// Number of the last sender shown in a group thread; a message sent by me resets it to
        /// empty, so the next incoming sender gets a header again.
        /// </summary>
        string lastMultiThreadUserName;                 //  群发时， 记录显示的用户

        const int IntervalHours = 1;                    // 显示时间的间隔, 最小单位是小时

        /// <summary>
        /// Compared by reference in ShowSmsList; an item that is the same object as the one handled
        /// last is skipped.
        /// </summary>
        ZALRELIN.Device.ISmsItem lastSmsItem;                // 缓存最近的一条短信，用来确定短信的发送者
        const char AttachObj = (char)65532;             // 获取附件信息中用来判断附件显示的位置(ios6才有，7的话好像每行都有了)
        /// <summary>
        /// Index of the next message to load, counting down from Count - 1; -1 means nothing is
        /// left to load.
        /// </summary>
        int curLoadingSmsItemIndex = -1;                // 当前已经加载短信的数目
        /// <summary>
        /// While true, every message row that changes size scrolls the list back to the bottom; the
        /// scroll handler clears it once the user moves away from the end.
        /// </summary>
        bool needScrollBottom = true;
        /// <summary>
        /// Chooses how attachment messages are split into rows and is passed to every
        /// MessageListItem.
        /// </summary>
        bool isFromIOS = false;
        /// <summary>
        /// Looked up by sender number so group headers can show a contact's full name.
        /// </summary>
        ZALRELIN.Device.IContactList contactList;

        public MsgDetailViewControl()
        {
            InitializeComponent();
            // Scroll bars stay hidden until the mouse enters the list; see the MouseEnter and
            // MouseLeave handlers.
            this.smsListBox.ScrollBars = WUL.Ctrls.GScrollBars.None;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbSend.Text = WUL.Localization.ML.GetText("INF_Send", "To");
            this.lbContact.ForeColor = this.lbGroupName.ForeColor = this.lbGroupNumbers.ForeColor = CommonNewUtil.WindowTitle;
            smsListBox.LineScroll = false;
        }

        /// <summary>
        /// 显示会话中的短信
        /// </summary>
        /// <param name="thread"></param>
        /// <param name="contactList"></param>
        public void ShowSmsItems(ZALRELIN.Device.IContactList contactList, ZALRELIN.Device.ISmsThread thread, string displayName, string contactsName, bool isFromIOS)
        {
            this.contactList = contactList;
            this.isFromIOS = isFromIOS;
            ZALRELIN.Device.ISmsItemList smsList = thread.Items;

            // The handler is detached while clearing so that a scroll raised by emptying the list
            // cannot start loading a batch from the old list.
            this.smsListBox.Scroll -= new ScrollEventHandler(smsListBox_Scroll);
            smsListBox.Items.Clear();
            this.smsListBox.Scroll += new ScrollEventHandler(smsListBox_Scroll);


            // Loading starts at the newest message, the last index; a null list leaves -1, so
            // nothing loads.
            curLoadingSmsItemIndex = smsList == null ? -1 : smsList.Count - 1;
            lastMultiThreadUserName = string.Empty;
            needScrollBottom = true;
            if (smsList == null)
                return;

            // 获取信息者的信息
            bool manyPerson = GetContacts(thread, displayName, contactsName);

            // 显示短信列表在表格内
            isShowFirstSmsItem = false;
            selectedSmsList = smsList;
            isManypersonThread = manyPerson;


            // 缓存的短信变为空
            this.lastSmsItem = null;

            // lastSmsItem is cleared first so an item from the previous thread cannot make the
            // first item here be skipped.
            this.ShowSmsList(smsList, manyPerson);
            this.smsListBox.ScrollToBottom();
        }


        /// <summary>
        /// 获取信息者的名字
        /// </summary>
        /// <returns></returns>
        bool GetContacts(ZALRELIN.Device.ISmsThread thread, string displayName, string contactsName)
        {
            // Names is checked before Numbers: a thread whose Names has one entry counts as single
            // even if Numbers has several.
            bool isManyPerson = false;
            if (thread.Names != null)
            {
                isManyPerson = thread.Names.Length > 1;
            }
            else if (thread.Numbers != null)
            {
                isManyPerson = thread.Numbers.Length > 1;
            }
            else
            {
                isManyPerson = false;
            }

            // A group whose display name equals its contact names is shown like a single contact,
            // in lbContact only.
            if (isManyPerson && displayName != contactsName)
            {
                lbContact.Text = string.Empty;
                this.lbGroupName.Text = displayName;
                this.lbGroupNumbers.Text = contactsName;
            }
            else
            {
                lbContact.Text = displayName;
                this.lbGroupNumbers.Text = this.lbGroupName.Text = string.Empty;
            }

            if (isManyPerson) imgContact.SkinName = "WhatsAppContact(Group)";
            else imgContact.SkinName = "WhatsAppContact(Single)";

            return isManyPerson;
        }

        /// <summary>
        /// 清除所有的会话记录
        /// </summary>
        public void ClearSubItems() 
        {
            // Forgets the list passed to ShowSmsItems; the thread keeps its messages.
            selectedSmsList = null;

            this.smsListBox.Scroll -= new ScrollEventHandler(smsListBox_Scroll);
            smsListBox.Items.Clear();
            this.smsListBox.Scroll += new ScrollEventHandler(smsListBox_Scroll);
            lbContact.Text = this.lbGroupNumbers.Text = this.lbGroupName.Text = string.Empty;
            imgContact.SkinName = "WhatsAppContact(Single)";
        }

        /// <summary>
        /// 显示短信列表
        /// </summary>
        /// <param name="smsList"></param>
        /// <returns></returns>
        bool ShowSmsList(ZALRELIN.Device.ISmsItemList smsList, bool manyPerson)
        {
            // Returns false when nothing was attempted, so the scroll handler leaves the scroll
            // position alone.
            if (isShowFirstSmsItem || smsList == null)
                return false;

            try
            {
                // Example: with 45 rows already shown, this batch stops once the list reaches 75
                // rows or the index passes below 0.
                int newAddItemCount = smsListBox.Items.Count + ShowSmsListItemCountOnce;
                while (curLoadingSmsItemIndex >= 0)
                {
                    if (smsListBox.Items.Count >= newAddItemCount)
                        break;

                    ZALRELIN.Device.ISmsItem smsItem = smsList[curLoadingSmsItemIndex];

                    if (this.lastSmsItem == smsItem)
                    {
                        curLoadingSmsItemIndex--;
                        continue;
                    }


                    this.lastSmsItem = smsItem;


                    // Resetting here means a group sender gets a header again after any reply of
                    // mine.
                    if (MessageListItem.IsSendByMe(smsItem))
                    {
                        this.lastMultiThreadUserName = string.Empty;
                    }

                    if (smsItem.Attachments.Count == 0)
                    {
                        ShowTextSms(smsItem, manyPerson);
                    }
                    else if (this.isFromIOS)
                    {
                        ShowIOSAttachSms(smsItem, manyPerson);
                    }
                    else
                    {
                        // Each insert goes to the top, so the attachment with the highest index
                        // ends up first on screen.
                        for (int i = 0; i < smsItem.Attachments.Count; i++)
                        {
                            AddMmsListItem(smsItem, string.Empty, i);
                        }
                    }
                    // The index is moved first, so the neighbour read below is the next older
                    // message, the one compared against for sender and time.
                    curLoadingSmsItemIndex--;

                    if (curLoadingSmsItemIndex >= 0)
                    {
                        ZALRELIN.Device.ISmsItem lastSmsItem = smsList[curLoadingSmsItemIndex];
                        ShowSmsSender(smsItem, lastSmsItem, manyPerson);
                        ShowSmsTime(smsItem, lastSmsItem);
                    }
                    else
                    {
                        ShowSmsSender(smsItem, null, manyPerson);
                        ShowSmsTime(smsItem, null);
                    }


                }


            }
            catch (Exception e)
            {
                // Errors are only traced; the method still returns true, so the scroll position is
                // adjusted even after a partial batch.
                Trace.WriteLine("ShowSmsList: " + e.Message);
                Trace.WriteLine(e.StackTrace);

            }



            return true;
        }

        void item_AfterSizeChanged(object sender, EventArgs e)
        {
            // Keeps the view pinned to the newest message while rows grow after layout, unless the
            // user has scrolled away.
            if (needScrollBottom)
            {
                this.smsListBox.Scroll -= new ScrollEventHandler(smsListBox_Scroll);
                this.smsListBox.ScrollToBottom();
                this.smsListBox.Scroll += new ScrollEventHandler(smsListBox_Scroll);
            }
        }

        /// <summary>
        /// 添加列表的一行
        /// </summary>
        /// <param name="item"></param>
        void AddSmsListItem(GCustomListItem item)
        {
            this.smsListBox.BeginUpdate();
            try
            {
                // Inserting at the top is what turns the newest-first loading order into
                // oldest-at-top display.
                this.smsListBox.Items.Insert(0, item);
            }
            finally
            {
                this.smsListBox.EndUpdate();
            }
        }

        /// <summary>
        /// 显示信息的发送人
        /// </summary>
        /// <param name="sms"></param>
        /// <param name="lastSms"></param>
        /// <param name="manyPerson"></param>
        void ShowSmsSender(ZALRELIN.Device.ISmsItem sms, ZALRELIN.Device.ISmsItem lastSms, bool manyPerson)
        {
            // Only incoming messages in group threads get a sender row.
            if (manyPerson && !MessageListItem.IsSendByMe(sms))
            {
                string number = sms.Number;
                bool showNumber = true;

                if (lastSms != null)
                {
                    // 判断这次的和上次的信息是不是同一个人发的
                    string lastNumber = lastSms.Number;

                    // No header when the older neighbour has the same non-empty number; that
                    // message gets its own header further up instead.
                    if (!string.IsNullOrEmpty(lastNumber) && number == lastNumber)
                    {
                        showNumber = false;
                    }
                }

                // The number must also differ from lastMultiThreadUserName, so repeated runs from
                // one sender get only one header.
                if (number != this.lastMultiThreadUserName && !string.IsNullOrEmpty(number) && showNumber)
                {
                    this.lastMultiThreadUserName = number;

                    string numberOrName = sms.Number;

                    ZALRELIN.Device.IContact contact = iOS12Helper.FindContactByNumberOrEmail(contactList, sms.Number);
                    if (contact != null)
                    {
                        numberOrName = contact.FullName;
                    }

                    SmsCommonListItem item = new SmsCommonListItem(numberOrName, this.smsListBox.Width, ContentAlignment.MiddleLeft);
                    AddSmsListItem(item);
                }
            }
        }

        /// <summary>
        /// 显示信息时间
        /// </summary>
        /// <param name="curItem"></param>
        /// <param name="lastItem"></param>
        void ShowSmsTime(ZALRELIN.Device.ISmsItem curItem, ZALRELIN.Device.ISmsItem lastItem)
        {
            // A time row appears for the oldest loaded message or when this message is at least an
            // hour after the older one: 10:00 then 11:30 gives 1.5 hours and a row; 10:00 then
            // 10:40 gives none. The format is month/day/year, then hour and minute padded to two
            // digits.
            if (lastItem == null || curItem.Time.Subtract(lastItem.Time).TotalHours >= IntervalHours)
            {
                SmsCommonListItem item = new SmsCommonListItem(string.Format("{0}/{1}/{2} {3:D2}:{4:D2}", curItem.Time.Month, curItem.Time.Day, curItem.Time.Year, curItem.Time.Hour, curItem.Time.Minute), this.smsListBox.Width);
                AddSmsListItem(item);
            }
        }

        void smsListBox_MouseEnter(object sender, EventArgs e)
        {
            this.smsListBox.ScrollBars = WUL.Ctrls.GScrollBars.Both;
        }

        void smsListBox_MouseLeave(object sender, EventArgs e)
        {
            this.smsListBox.ScrollBars = WUL.Ctrls.GScrollBars.None;
        }

        /// <summary>
        /// 当拖动滚动条时，如果滚动到顶部，则获取更多信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void smsListBox_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Only a thumb drop at the maximum position turns auto-scroll back on; any other
                // scroll turns it off.
                this.needScrollBottom = smsListBox.VerticalScroll.MaxPosition <= e.NewValue
                  && e.Type == ScrollEventType.ThumbPosition;

                // Reaching the top loads the next older batch.
                if (e.NewValue == 0)
                {
                    // 获取更多的会话
                    int oldMaxScroll = this.smsListBox.VerticalScroll.MaxPosition;

                    if (ShowSmsList(selectedSmsList, isManypersonThread))
                    {
                        this.smsListBox.Scroll -= new ScrollEventHandler(smsListBox_Scroll);
                        int newMaxScrool = this.smsListBox.VerticalScroll.MaxPosition;
                        // Keeps the same rows in view: if the maximum was 500 and becomes 1300
                        // after the batch is inserted, the list scrolls to 800. The handler is
                        // detached so this move does not trigger another load.
                        this.smsListBox.ScrollToVerticalPos(newMaxScrool - oldMaxScroll);
                        this.smsListBox.Scroll += new ScrollEventHandler(smsListBox_Scroll);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SmsWizardPage listViewControl_Scroll： " + ex.Message);
                Trace.WriteLine(ex.StackTrace);

            }

        }

        public void ShowTextSms(ZALRELIN.Device.ISmsItem sms, bool manyPerson)
        {
            MessageListItem item = null;
            if (string.IsNullOrEmpty(sms.Subject))
            {
                // Row width is the list width minus its horizontal padding, 433 - (10 + 20) = 403
                // with the designer sizes.
                item = new MessageListItem(sms, string.Empty, this.smsListBox.Width - this.smsListBox.Padding.Horizontal, this.isFromIOS);
            }
            else
            {
                //只有android才有subject
                string body = "<b>" + sms.Subject + "     </b>\n" + sms.Body;     //为了和电脑逻辑统一，所以这里先加个空格
                item = new MessageListItem(sms, body, this.smsListBox.Width - this.smsListBox.Padding.Horizontal, this.isFromIOS);                
            }

            // Lets a row that resizes after it is added pull the view back to the bottom.
            item.AfterSizeChanged += new EventHandler(item_AfterSizeChanged);
            AddSmsListItem(item);
        }

        void ShowIOSAttachSms(ZALRELIN.Device.ISmsItem sms, bool manyPerson)
        {
            string body = sms.Body;
            int attachCount = this.GetAttachCount(body);
            bool hasSubject = !string.IsNullOrEmpty(sms.Subject);

            // The body is cut from its end at each marker, and each piece is inserted at the top,
            // so the final rows keep the body's order. Example: for text "Hi", a marker, then
            // "there" with one marker, the rows are "there", then attachment 0, then "Hi", which
            // reads top to bottom as "Hi", attachment 0, "there". An empty body still gives one
            // empty text row.
            do
            {
                int index = body.LastIndexOf(MsgDetailViewControl.AttachObj);
                if (index == -1)
                {
                    AddMmsListItem(sms, body, -1);
                    body = string.Empty;
                }
                else if (index == body.Length - 1)
                {
                    // A marker at the very end gives an attachment row only, and the marker is
                    // dropped so the next pass sees the text before it.
                    attachCount--;
                    AddMmsListItem(sms, null, attachCount);

                    body = body.Remove(index, 1);
                }
                else
                {
                    string text = body.Substring(index + 1, body.Length - index - 1);
                    AddMmsListItem(sms, text, -1);
                    attachCount--;
                    AddMmsListItem(sms, string.Empty, attachCount);
                    body = body.Remove(index, body.Length - index);
                }
            }
            while (!string.IsNullOrEmpty(body));

            // Added last so the subject sits above all rows of this message.
            if (hasSubject)
            {
                AddMmsListItem(sms, "<b>" + sms.Subject + "   </b>", -1);
            }
        }

        int GetAttachCount(string messageContent)
        {
            int index = 0;
            int pos = 0;
            // Counts every marker in the text: text, marker, text, marker gives 2. The count gives
            // the index of the last attachment, and ShowIOSAttachSms counts down from it.
            while (pos < messageContent.Length)
            {
                int findIndex = messageContent.IndexOf(MsgDetailViewControl.AttachObj, pos);
                if (findIndex < 0)
                    break;
                index++;
                pos = findIndex + 1;

            }

            return index;
        }

        void AddMmsListItem(ZALRELIN.Device.ISmsItem sms, string text, int attachIndex)
        {
            MessageListItem item = null;
            // A non-negative index means an attachment row; -1 means a text row built from text.
            if (attachIndex > -1)
            {
                item = new MessageListItem(sms, attachIndex, this.smsListBox.Width - this.smsListBox.Padding.Horizontal, this.isFromIOS);
            }
            else
            {
                item = new MessageListItem(sms, text, this.smsListBox.Width - this.smsListBox.Padding.Horizontal, this.isFromIOS);
            }

            item.AfterSizeChanged += new EventHandler(item_AfterSizeChanged);
            AddSmsListItem(item);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private WUL.Ctrls.GCustomListBox smsListBox;
        private WUL.Ctrls.GPanel pnlTop;
        private WUL.Ctrls.GImage imgMask;
        private WUL.Ctrls.GPanel plContact;
        private GLabel lbContact;
        private GLabel lbSend;
        private GImage imgContact;
        private GLabel lbGroupNumbers;
        private GLabel lbGroupName;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lays out a 48-pixel top panel with the contact picture, the "To" label and the name
        /// labels, and the message list filling the rest. The list padding is 10 on the left and 20
        /// on the right, which the row widths subtract. imgMask sits at the same spot and size as
        /// imgContact.
        /// </summary>
        private void InitializeComponent()
        {
        	this.smsListBox = new WUL.Ctrls.GCustomListBox();
        	this.pnlTop = new WUL.Ctrls.GPanel();
        	this.imgMask = new WUL.Ctrls.GImage();
        	this.plContact = new WUL.Ctrls.GPanel();
        	this.lbContact = new WUL.Ctrls.GLabel();
        	this.lbGroupNumbers = new WUL.Ctrls.GLabel();
        	this.lbGroupName = new WUL.Ctrls.GLabel();
        	this.lbSend = new WUL.Ctrls.GLabel();
        	this.imgContact = new WUL.Ctrls.GImage();
        	this.pnlTop.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.imgMask)).BeginInit();
        	this.plContact.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.imgContact)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// smsListBox
        	// 
        	this.smsListBox.BackColor = System.Drawing.Color.Transparent;
        	this.smsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	this.smsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.smsListBox.FloatScrollBar = true;
        	this.smsListBox.FrameSelectionBorderColor = System.Drawing.Color.Transparent;
        	this.smsListBox.FrameSelectionFillColor = System.Drawing.Color.Transparent;
        	this.smsListBox.HideSelection = true;
        	this.smsListBox.HighlightBackColor = System.Drawing.Color.Transparent;
        	this.smsListBox.HighlightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
        	this.smsListBox.HighlightNoFocusBackColor = System.Drawing.Color.Transparent;
        	this.smsListBox.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
        	this.smsListBox.LineScroll = false;
        	this.smsListBox.Location = new System.Drawing.Point(0, 48);
        	this.smsListBox.Name = "smsListBox";
        	this.smsListBox.Padding = new System.Windows.Forms.Padding(10, 0, 20, 0);
        	this.smsListBox.Size = new System.Drawing.Size(433, 414);
        	this.smsListBox.TabStop = true;
        	this.smsListBox.Scroll += new System.Windows.Forms.ScrollEventHandler(this.smsListBox_Scroll);
        	this.smsListBox.MouseEnter += new System.EventHandler(this.smsListBox_MouseEnter);
        	this.smsListBox.MouseLeave += new System.EventHandler(this.smsListBox_MouseLeave);
        	// 
        	// pnlTop
        	// 
        	this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        	this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
        	this.pnlTop.GControls.Add(this.imgMask);
        	this.pnlTop.GControls.Add(this.plContact);
        	this.pnlTop.GControls.Add(this.lbSend);
        	this.pnlTop.GControls.Add(this.imgContact);
        	this.pnlTop.Location = new System.Drawing.Point(0, 0);
        	this.pnlTop.Name = "pnlTop";
        	this.pnlTop.Size = new System.Drawing.Size(433, 48);
        	// 
        	// imgMask
        	// 
        	this.imgMask.ImageLocation = "";
        	this.imgMask.Location = new System.Drawing.Point(14, 10);
        	this.imgMask.Name = "imgMask";
        	this.imgMask.Size = new System.Drawing.Size(28, 28);
        	this.imgMask.SkinName = "WhatsAppContact(Mask)";
        	this.imgMask.TabIndex = 19;
        	// 
        	// plContact
        	// 
        	this.plContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.plContact.AutoScroll = true;
        	this.plContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
        	this.plContact.GControls.Add(this.lbContact);
        	this.plContact.GControls.Add(this.lbGroupNumbers);
        	this.plContact.GControls.Add(this.lbGroupName);
        	this.plContact.Location = new System.Drawing.Point(83, 2);
        	this.plContact.Margin = new System.Windows.Forms.Padding(0);
        	this.plContact.Name = "plContact";
        	this.plContact.ScrollBars = WUL.Ctrls.GScrollBars.None;
        	this.plContact.Size = new System.Drawing.Size(335, 44);
        	this.plContact.TabIndex = 18;
        	// 
        	// lbContact
        	// 
        	this.lbContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.lbContact.AutoEllipsis = true;
        	this.lbContact.BackColor = System.Drawing.Color.Transparent;
        	this.lbContact.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.lbContact.Location = new System.Drawing.Point(0, 2);
        	this.lbContact.Margin = new System.Windows.Forms.Padding(0);
        	this.lbContact.Name = "lbContact";
        	this.lbContact.Size = new System.Drawing.Size(335, 40);
        	this.lbContact.TabIndex = 5;
        	this.lbContact.Text = "Contact";
        	this.lbContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lbGroupNumbers
        	// 
        	this.lbGroupNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.lbGroupNumbers.AutoEllipsis = true;
        	this.lbGroupNumbers.BackColor = System.Drawing.Color.Transparent;
        	this.lbGroupNumbers.Font = new System.Drawing.Font("Tahoma", 9F);
        	this.lbGroupNumbers.Location = new System.Drawing.Point(0, 23);
        	this.lbGroupNumbers.Margin = new System.Windows.Forms.Padding(0);
        	this.lbGroupNumbers.Name = "lbGroupNumbers";
        	this.lbGroupNumbers.Size = new System.Drawing.Size(335, 22);
        	this.lbGroupNumbers.TabIndex = 5;
        	this.lbGroupNumbers.Text = "Contact";
        	this.lbGroupNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lbGroupName
        	// 
        	this.lbGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.lbGroupName.AutoEllipsis = true;
        	this.lbGroupName.BackColor = System.Drawing.Color.Transparent;
        	this.lbGroupName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        	this.lbGroupName.Location = new System.Drawing.Point(0, 0);
        	this.lbGroupName.Margin = new System.Windows.Forms.Padding(0);
        	this.lbGroupName.Name = "lbGroupName";
        	this.lbGroupName.Size = new System.Drawing.Size(335, 22);
        	this.lbGroupName.TabIndex = 5;
        	this.lbGroupName.Text = "Contact";
        	this.lbGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lbSend
        	// 
        	this.lbSend.AutoEllipsis = true;
        	this.lbSend.AutoSize = true;
        	this.lbSend.Font = new System.Drawing.Font("Tahoma", 8F);
        	this.lbSend.ForeColor = System.Drawing.Color.Gray;
        	this.lbSend.Location = new System.Drawing.Point(54, 17);
        	this.lbSend.Margin = new System.Windows.Forms.Padding(0);
        	this.lbSend.MaximumSize = new System.Drawing.Size(200, 0);
        	this.lbSend.Name = "lbSend";
        	this.lbSend.Size = new System.Drawing.Size(23, 13);
        	this.lbSend.TabIndex = 16;
        	this.lbSend.Text = "To:";
        	this.lbSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.lbSend.WordWrap = false;
        	// 
        	// imgContact
        	// 
        	this.imgContact.ImageLocation = "";
        	this.imgContact.Location = new System.Drawing.Point(14, 10);
        	this.imgContact.Name = "imgContact";
        	this.imgContact.Size = new System.Drawing.Size(28, 28);
        	this.imgContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        	this.imgContact.SkinName = "WhatsAppContact";
        	this.imgContact.TabIndex = 17;
        	// 
        	// MsgDetailViewControl
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        	this.BackColor = System.Drawing.Color.White;
        	this.GControls.Add(this.smsListBox);
        	this.GControls.Add(this.pnlTop);
        	this.Name = "SmsDetailViewControl";
        	this.Size = new System.Drawing.Size(433, 462);
        	this.pnlTop.ResumeLayout(false);
        	this.pnlTop.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.imgMask)).EndInit();
        	this.plContact.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.imgContact)).EndInit();
        	this.ResumeLayout(false);
        }
        #endregion
    }
}
