/*
 * Shows the message threads of a device in a checkable list beside a detail view of the selected
 * thread, and keeps the checked threads in step with a parent row's checkbox. LoadData must run
 * before the search, check or CheckedList members are used, because it creates checkedList and
 * fullThreadList. fullThreadList holds every loaded row, and each search rebuilds the visible list
 * from it; checkedList tracks the threads of checked rows that are visible. Check changes flow
 * three ways: from owner to all rows, from the header checkbox to the rows and owner, and from
 * single rows up to the header checkbox and owner. Handlers are detached while the code sets
 * checks itself, so these paths do not trigger each other.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Forms;
using ZALRELIN.Device;
using WUL.Ctrls.GHeader;
using System.Drawing;
using System;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class SmsWizardPage : GWizardPage, IBRWizardPage
    {
        /// <summary>
        /// The source of the threads; it is read only in LoadData.
        /// </summary>
        private ISmsThreadList threadList;
        /// <summary>
        /// The threads whose rows are checked; this is null until LoadData runs. Each search
        /// rebuilds it from the visible rows only, so threads hidden by a filter drop out of it.
        /// </summary>
        private List<ISmsThread> checkedList;
        /// <summary>
        /// The parent row; its checkbox mirrors this page's header checkbox in both directions.
        /// </summary>
        private PrivacyKindListItem owner;
        private IContactList contactList;
        /// <summary>
        /// Every row built by LoadData, with recovered threads first. The search reads from here,
        /// so rows hidden by a filter survive and can reappear.
        /// </summary>
        private List<MsgThreadListItem> fullThreadList;

        /// <summary>
        /// Passed unchanged to the detail control each time a thread is shown.
        /// </summary>
        private bool isMessage;

        private System.ComponentModel.IContainer components;
        private GCustomListView threadListView;
        private GHeaderItem Content;
        private GCheckBox checkBoxSelect;
        private GPanel pnlSmsList;
        private GImage imgMiddleLine;
        private MsgDetailViewControl smsDetailControl;
        private PrivacySearchBar brSearchBar;
        private GImage gImage1;
        private GImage gImage2;
        private SearchEmptyTipControl searchEmptyTipControl;

        public SmsWizardPage(PrivacyKindListItem owner, ISmsThreadList threadList, IContactList contactList,bool isMessage = true)
        {
            InitializeComponent();

            this.owner = owner;
            this.threadList = threadList;
            this.threadListView.FullLastColumnWidth = true;
            this.contactList = contactList;
            this.isMessage = isMessage;
            // Rows removed from the view by a search are reinserted later from fullThreadList, so
            // the view must not dispose them on removal.
            threadListView.DisposeRemovedItem = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Moves the header checkbox into the Content column header and centres it vertically.
            // For a 33-pixel header and the 24-pixel box, y = (33 - 24) / 2 = 4.
            this.checkBoxSelect.Parent = Content;
            this.checkBoxSelect.Location = new Point(0, (this.Content.Height - this.checkBoxSelect.Height) / 2);
            this.owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            this.searchEmptyTipControl.Visible = false;
            this.Content.Text = ML.GetText("INF_Content", "Content");
            
        }
        /// <summary>
        /// Builds one row per thread, newest first, and pre-checks every row when owner is checked.
        /// It then syncs the header checkbox and selects the first row.
        /// </summary>
        public void LoadData()
        {
            checkedList = new List<ISmsThread>();
            fullThreadList = new List<MsgThreadListItem>();
            threadListView.BeginUpdate();
            try
            {
               
                List<ISmsThread> threadItems = new List<ISmsThread>();
                threadItems.AddRange(threadList.ToArray<ISmsThread>());
                // Compares b to a, which sorts by Time in descending order, so the newest thread
                // comes first.
                threadItems.Sort((ISmsThread a, ISmsThread b) => b.Time.CompareTo(a.Time));
                foreach (ISmsThread item in threadItems)
                {
                    MsgThreadListItem pthreadItem = new MsgThreadListItem(item, this.contactList);
                    if (owner.Checked)
                    {
                        pthreadItem.Checked = true;
                        checkedList.Add(item);
                    }
                    // Recovered threads are inserted at index 0 and the others are appended.
                    // Because threads arrive newest first, the recovered group ends up oldest
                    // first. Example: R1 (newest), N1, R2 gives R1, then R1 N1, then R2 R1 N1.
                    if (item.IsRecovered())
                    {
                        this.threadListView.Items.Insert(0, pthreadItem);
                        fullThreadList.Insert(0, pthreadItem);
                    }
                    else
                    {
                        this.threadListView.Items.Add(pthreadItem);
                        fullThreadList.Add(pthreadItem);
                    }
                }
            }
            finally
            {
                // Ends update mode even if reading a thread throws.
                this.threadListView.EndUpdate();
            }

            // The handler is detached so that matching owner does not run
            // checkBoxSelect_CheckedChanged, which would reset every row and write back to owner.
            this.checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            this.checkBoxSelect.Checked = owner.Checked;
            this.checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);


            // Setting -1 and then 0 makes index 0 a real change even if it was already selected,
            // so the first thread's messages fill the detail view.
            this.smsDetailControl.ClearSubItems();
            this.threadListView.SelectedIndex = -1;
            this.threadListView.SelectedIndex = 0;


        }

        /// <summary>
        /// Pushes owner's new state to every visible row and to the header checkbox. It does not
        /// call checkBoxSelect_CheckedChanged, so nothing is written back to owner.
        /// </summary>
        private void owner_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemState(owner.Checked);
            this.checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            this.checkBoxSelect.Checked = owner.Checked;
            this.checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
        }
        

        /// <summary>
        /// Runs when the user toggles the header checkbox: it applies the state to the visible rows
        /// and reports it to owner through CheckedByChild.
        /// </summary>
        private void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemState(checkBoxSelect.Checked);
            owner.CheckedByChild = checkBoxSelect.Checked;
        }

        /// <summary>
        /// Sets every row now in the view to parentChecked and rebuilds checkedList from those
        /// rows; rows hidden by a search keep their old state. ItemCheck is detached so each row
        /// change does not run SMSListView_ItemCheck.
        /// </summary>
        private void UpdateSubItemState(bool parentChecked)
        {
            checkedList.Clear();
            this.threadListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
            foreach (MsgThreadListItem pthreadItem in this.threadListView.Items)
            {
                pthreadItem.Checked = parentChecked;
                if (pthreadItem.Checked)
                {
                    checkedList.Add(pthreadItem.Thread);
                }
            }
            this.threadListView.ItemCheck += new GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
        }

        /// <summary>
        /// Rebuilds the view from fullThreadList. Blank or whitespace text keeps every row; any
        /// other text keeps only the rows IsMatch accepts. checkedList is then rebuilt from the
        /// check states of the rows that remain.
        /// </summary>
        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchText = brSearchBar.SearchText;
            List<MsgThreadListItem> threadList = new List<MsgThreadListItem>();
            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                threadList.AddRange(fullThreadList);
            }
            else
            {
                foreach (MsgThreadListItem threadItem in fullThreadList)
                {
                    if (IsMatch(threadItem, searchText))
                        threadList.Add(threadItem);
                }
            }
            checkedList.Clear();
            threadListView.BeginUpdate();
            threadListView.Items.Clear();
            try
            {
                foreach (MsgThreadListItem threadItem in threadList)
                {
                    // Unless IsShowAllData is set, only recovered threads are shown. Example: with
                    // IsShowAllData false, a matching thread that is not recovered stays out of
                    // both the view and checkedList.
                    if (brSearchBar.IsShowAllData || threadItem.Thread.IsRecovered())
                    {
                        if (threadItem.Checked)
                            checkedList.Add(threadItem.Thread);
                        threadListView.Items.Add(threadItem);
                    }
                  
                       
                }
            }finally
            {
                threadListView.EndUpdate();
            }

            
            // The empty-result tip shows only when the filter leaves no rows.
            this.searchEmptyTipControl.Visible = this.threadListView.Items.Count == 0;
            smsDetailControl.ClearSubItems();
            if (threadListView.Items.Count > 0)
            {
                threadListView.ClearSelected();
                threadListView.SelectedIndex = 0;
            }
            // The visible set has changed, so the header and owner states are recomputed from the
            // new counts.
            UpdateCheckboxState();
        }

        /// <summary>
        /// If the toggled row is part of the current selection, its new state is copied to every
        /// selected row. ItemCheck is detached during the copy so those changes do not rerun this
        /// handler; otherwise only the toggled row updates checkedList.
        /// </summary>
        void SMSListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            MsgThreadListItem thread = e.Item as MsgThreadListItem;

            if(threadListView.SelectedItems.Contains(e.Item))
            {
                //用户多选中的情况
                this.threadListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
                foreach (MsgThreadListItem selectedThread in threadListView.SelectedItems)
                {
                    if(selectedThread!=thread)
                    {
                        selectedThread.Checked = thread.Checked;
                    }
                    // This also runs for the toggled row itself, because it is one of
                    // SelectedItems.
                    UpdateItemCheckState(selectedThread);
                }
                this.threadListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
            }else{
                UpdateItemCheckState(thread);
            }
            UpdateCheckboxState();
        }

        /// <summary>
        /// Derives the header checkbox from the visible rows. With no rows, it and owner's checkbox
        /// are disabled and unchecked; if all rows are checked it is checked, if none are it is
        /// cleared, otherwise it is indeterminate. Example: 3 of 5 checked gives Indeterminate. The
        /// result is copied to owner.CheckState.
        /// </summary>
        private void UpdateCheckboxState()
        {
            this.checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            if (this.threadListView.Items.Count == 0)
            {
                this.checkBoxSelect.Checked = false;
                this.checkBoxSelect.Enabled = owner.CheckBoxEnable = false;
            }
            else
            {
                this.checkBoxSelect.Enabled = owner.CheckBoxEnable = true;
                // The count comparison holds only while checkedList contains just threads of
                // visible rows, which LoadData, UpdateSubItemState and the search rebuild all
                // maintain.
                if (checkedList.Count == this.threadListView.Items.Count)
                {
                    this.checkBoxSelect.Checked = true;
                }
                else if (checkedList.Count == 0)
                {
                    this.checkBoxSelect.Checked = false;
                }
                else
                {
                    this.checkBoxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            this.checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
            owner.CheckState = checkBoxSelect.CheckState;
        }

        /// <summary>
        /// Adds or removes the item's thread so checkedList matches the row. The Contains check
        /// stops duplicates when a checked row is reported again.
        /// </summary>
        private void UpdateItemCheckState(MsgThreadListItem item)
        {
            if (item != null)
            {
                if (item.Checked)
                {
                    if (!checkedList.Contains(item.Thread))
                    {
                        checkedList.Add(item.Thread);
                    }
                }
                else
                {
                    checkedList.Remove(item.Thread);
                }
            }
        }

        /// <summary>
        /// Returns the live list itself and is null before LoadData.
        /// </summary>
        public ICollection CheckedList
        {
            get { return checkedList; }
        }

        private void SMSListView_MouseEnter(object sender, EventArgs e)
        {
            // Scroll bars are shown only while the pointer is over the list.
            this.threadListView.ScrollBars = GScrollBars.Both;
        }

        private void SMSListView_MouseLeave(object sender, EventArgs e)
        {
            this.threadListView.ScrollBars = GScrollBars.None;
        }

        private void SMSListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadSMSThread is called when DisplayName is still null, before the name and contact
            // are passed to the detail view.
            MsgThreadListItem threadItem = (sender as GCustomListView).SelectedItem as MsgThreadListItem;
            if (threadItem == null)
                return;
            if (threadItem.DisplayName == null)
                threadItem.LoadSMSThread();
            smsDetailControl.ShowSmsItems(contactList, threadItem.Thread, threadItem.DisplayName, threadItem.ContactsName, isMessage);
        }

        private void SMSListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)  
                this.threadListView.SelectAll();
        }

        private void SMSListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Only the first column sorts. Each click flips the direction, moving to Descending
            // from None or Ascending, and SmsSorter then orders the rows by DisplayName.
            if (e.Column > 0)
                return;

            GHeaderItem column = threadListView.Columns[0];
            if (column.SortDirection == SortOrder.Ascending || column.SortDirection == SortOrder.None)
            {
                column.SortDirection = SortOrder.Descending;
            }
            else
            {
                column.SortDirection = SortOrder.Ascending;
            }

            threadListView.Sort(new SmsSorter(column.SortDirection));
        }

        /// <summary>
        /// Returns the local-time string only when the time lies between a fixed lower bound and
        /// one year from now. Anything outside that range, including a zero-tick DateTime, gives an
        /// empty string.
        /// </summary>
        public static string DataTimeToString(DateTime time)
        {
            DateTime startTime = new DateTime(2000, 10, 1);
            DateTime endTime = DateTime.Now.AddYears(1);
            if (time.Ticks > 0
                && (DateTime.Compare(time, startTime) >= 0
                && DateTime.Compare(time, endTime) <= 0))
            {
                return time.ToLocalTime().ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        public GWizardPage Page
        {
            get { return this; }
        }

        /// <summary>
        /// Sums the message counts of the rows now in the view, so a search filter lowers the
        /// total.
        /// </summary>
        public int TotalCount
        {
            get
            {
                int count = 0;
                foreach (MsgThreadListItem thread in this.threadListView.Items)
                    count += thread.Thread.Items.Count;
                return count;
            }
        }

        /// <summary>
        /// A thread matches on its display name, any of its numbers, or any message's number or
        /// body, and the scan stops at the first hit. The thread is loaded first when DisplayName
        /// is null, so the name can be tested.
        /// </summary>
        private bool IsMatch(MsgThreadListItem threadItem, string searchText)
        {
            if (threadItem.DisplayName == null)
                threadItem.LoadSMSThread();
            if (CommonNewUtil.IsStringMatch(threadItem.DisplayName, searchText))
                return true;
            if (threadItem.Thread.Numbers != null)
            {
                foreach (string number in threadItem.Thread.Numbers)
                {
                    if (CommonNewUtil.IsStringMatch(number, searchText))
                        return true;
                }
            }
            foreach (ISmsItem msg in threadItem.Thread.Items)
            {
                if (CommonNewUtil.IsStringMatch(msg.Number, searchText))
                    return true;
                if (CommonNewUtil.IsStringMatch(msg.Body, searchText))
                    return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
           
            // Turns DisposeRemovedItem back on before the final clear, reversing the constructor's
            // setting. Any exception here is swallowed, so components and the base class are still
            // disposed.
            try
            {
                threadListView.DisposeRemovedItem = true;
                threadListView.Items.Clear();
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region SmsSorter
        /// <summary>
        /// Orders rows by DisplayName using a case-insensitive ordinal comparison; descending order
        /// is done by swapping the operands. Example: "bob" against "Amy" gives 1 ascending and -1
        /// descending.
        /// </summary>
        class SmsSorter : IComparer
        {
            SortOrder sortOrder;
            public SmsSorter(SortOrder sortOrder)
            {
                this.sortOrder = sortOrder;
            }

            public int Compare(object x, object y)
            {
                MsgThreadListItem smsListItem = x as MsgThreadListItem;
                MsgThreadListItem smsListItem2 = y as MsgThreadListItem;

                string con = smsListItem.DisplayName;
                string con2 = smsListItem2.DisplayName;
                if (sortOrder == SortOrder.Descending)
                {
                    string temp = con;
                    con = con2;
                    con2 = temp;
                }
                int rest = string.Compare(con, con2, StringComparison.OrdinalIgnoreCase);
                // Reduces any nonzero result to exactly -1 or 1.
                if (rest != 0)
                {
                    if (rest > 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                return rest;
            }
        }
        #endregion
        #region InitializeComponent

        /// <summary>
        /// Lays out the search bar on top, the thread list docked left with 1-pixel borders, and
        /// the detail view filling the rest. The search bar's SearchingFactorChanged event drives
        /// brSearchBar_SearchTextChanged. The header checkbox starts checked, and LoadData later
        /// resets it to owner's state.
        /// </summary>
        private void InitializeComponent()
        {
            this.threadListView = new WUL.Ctrls.GCustomListView();
            this.Content = new WUL.Ctrls.GHeader.GHeaderItem();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.pnlSmsList = new WUL.Ctrls.GPanel();
            this.brSearchBar = new GALTENEX.UI.iOS.PrivacyErase.PrivacySearchBar();
            this.gImage1 = new WUL.Ctrls.GImage();
            this.gImage2 = new WUL.Ctrls.GImage();
            this.imgMiddleLine = new WUL.Ctrls.GImage();
            this.smsDetailControl = new GALTENEX.UI.iOS.PrivacyErase.MsgDetailViewControl();
            this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
            this.pnlSmsList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddleLine)).BeginInit();
            this.SuspendLayout();
            // 
            // threadListView
            // 
            this.threadListView.BackColor = System.Drawing.Color.Transparent;
            this.threadListView.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.threadListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.threadListView.CheckBoxes = true;
            this.threadListView.Columns.AddRange(new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.Content});
            this.threadListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.threadListView.EvenLineColor = System.Drawing.Color.White;
            this.threadListView.FixedItemSize = 60;
            this.threadListView.FloatScrollBar = true;
            this.threadListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.threadListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.threadListView.FullLastColumnWidth = true;
            this.threadListView.GridLines = WUL.Ctrls.ListViewGridLines.Both;
            this.threadListView.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.threadListView.HeaderHeight = 33;
            this.threadListView.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.threadListView.HighlightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.threadListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.threadListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.threadListView.HotlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(250)))), ((int)(((byte)(253)))));
            this.threadListView.HotlightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.threadListView.Location = new System.Drawing.Point(21, 50);
            this.threadListView.Margin = new System.Windows.Forms.Padding(0);
            this.threadListView.Name = "threadListView";
            this.threadListView.OddLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.threadListView.ScrollBars = WUL.Ctrls.GScrollBars.None;
            this.threadListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.threadListView.ShowZebras = true;
            this.threadListView.Size = new System.Drawing.Size(337, 520);
            this.threadListView.TabIndex = 4;
            this.threadListView.TabStop = true;
            this.threadListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SMSListView_ColumnClick);
            this.threadListView.SelectedIndexChanged += new System.EventHandler(this.SMSListView_SelectedIndexChanged);
            this.threadListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
            this.threadListView.MouseEnter += new System.EventHandler(this.SMSListView_MouseEnter);
            this.threadListView.MouseLeave += new System.EventHandler(this.SMSListView_MouseLeave);
            this.threadListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SMSListView_KeyUp);
            // 
            // Content
            // 
            this.Content.AllowResize = false;
            this.Content.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.Content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.Content.MinimumSize = new System.Drawing.Size(100, 0);
            this.Content.Name = "Content";
            this.Content.Text = "Content";
            this.Content.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Content.Width = 330;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.Checked = true;
            this.checkBoxSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new System.Drawing.Point(22, 54);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 24);
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // pnlSmsList
            // 
            this.pnlSmsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSmsList.GControls.Add(this.brSearchBar);
            this.pnlSmsList.GControls.Add(this.gImage1);
            this.pnlSmsList.GControls.Add(this.threadListView);
            this.pnlSmsList.GControls.Add(this.gImage2);
            this.pnlSmsList.GControls.Add(this.imgMiddleLine);
            this.pnlSmsList.GControls.Add(this.smsDetailControl);
            this.pnlSmsList.GControls.Add(this.checkBoxSelect);
            this.pnlSmsList.GControls.Add(this.searchEmptyTipControl);
            this.pnlSmsList.Location = new System.Drawing.Point(0, 0);
            this.pnlSmsList.Name = "pnlSmsList";
            this.pnlSmsList.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlSmsList.Size = new System.Drawing.Size(860, 570);
            // 
            // brSearchBar
            // 
            this.brSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.brSearchBar.Location = new System.Drawing.Point(20, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = true;
            this.brSearchBar.Size = new System.Drawing.Size(820, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new System.EventHandler(this.brSearchBar_SearchTextChanged);
            // 
            // gImage1
            // 
            this.gImage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.gImage1.Dock = System.Windows.Forms.DockStyle.Left;
            this.gImage1.Location = new System.Drawing.Point(20, 50);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new System.Drawing.Size(1, 520);
            // 
            // gImage2
            // 
            this.gImage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.gImage2.Dock = System.Windows.Forms.DockStyle.Right;
            this.gImage2.Location = new System.Drawing.Point(839, 50);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(1, 520);
            // 
            // imgMiddleLine
            // 
            this.imgMiddleLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.imgMiddleLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgMiddleLine.Location = new System.Drawing.Point(358, 50);
            this.imgMiddleLine.Name = "imgMiddleLine";
            this.imgMiddleLine.Size = new System.Drawing.Size(1, 520);
            // 
            // smsDetailControl
            // 
            this.smsDetailControl.BackColor = System.Drawing.Color.White;
            this.smsDetailControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsDetailControl.Location = new System.Drawing.Point(359, 50);
            this.smsDetailControl.Name = "smsDetailControl";
            this.smsDetailControl.Size = new System.Drawing.Size(480, 520);
            this.smsDetailControl.TabStop = true;
            // 
            // searchEmptyTipControl
            // 
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new System.Drawing.Point(217, 265);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new System.Drawing.Size(427, 78);
            this.searchEmptyTipControl.TabStop = true;
            // 
            // SmsWizardPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.GControls.Add(this.pnlSmsList);
            this.Margin = new System.Windows.Forms.Padding(3,3,0,3);
            this.Name = "BRSmsPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.pnlSmsList.ResumeLayout(false);
            this.pnlSmsList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMiddleLine)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
