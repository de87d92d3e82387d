/*
 * Shows the message threads of one social app as a checkable list for privacy erasure, with a
 * detail pane for the selected thread, a search bar and a select-all check box in the list header.
 * LoadData must run after construction and before any check or search event, because it creates
 * checkedList and fullThreadList, which every handler uses. Threads flow from threadList, sorted
 * newest first with Unknown chat types dropped and recovered threads moved to the top, into
 * fullThreadList and the list view; searches refill the view from fullThreadList. Check state is
 * kept in step among the items, checkedList, the header box and the owner list item, with handlers
 * detached during each update so the changes don't loop.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZALRELIN.Device;

using WUL.Ctrls;
using WUL.Localization;

using GALTENEX.UI.Utils;


#endregion

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    internal class SocialAppWizardPage : GWizardPage, IBRWizardPage
    {
        #region Private Class

        /// <summary>
        /// Orders thread list items by ChatName, ordinal and case-insensitive, and assumes both
        /// arguments are SocialAppThreadListItem.
        /// </summary>
        private class SmsSorter : IComparer
        {
            private SortOrder sortOrder;

            public SmsSorter(SortOrder sortOrder)
            {
                this.sortOrder = sortOrder;
            }

            #region IComparer Members

            public int Compare(object x, object y)
            {
                SocialAppThreadListItem thread1 = x as SocialAppThreadListItem;
                SocialAppThreadListItem thread2 = y as SocialAppThreadListItem;

                String s1 = thread1.Thread.ChatName;
                String s2 = thread2.Thread.ChatName;
                // Descending order swaps the operands rather than negating the result, so "alpha"
                // against "Beta" gives -1 ascending and 1 descending.
                if (sortOrder == SortOrder.Descending)
                {
                    String temp = s1;
                    s1 = s2;
                    s2 = temp;
                }

                int compare = String.Compare(s1, s2, StringComparison.OrdinalIgnoreCase);
                // Clamps the String.Compare result to -1, 0 or 1.
                if (compare != 0)
                {
                    if (compare > 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }

                return compare;
            }

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Source threads as passed in; LoadData copies them before sorting, so this list is never
        /// reordered.
        /// </summary>
        private List<IMsgThread> threadList;
        /// <summary>
        /// Threads whose items are checked among those currently shown in the view; a search
        /// rebuilds it from the visible items only.
        /// </summary>
        private List<IMsgThread> checkedList;
        private PrivacyKindListItem owner;
        /// <summary>
        /// Every item built by LoadData, whatever the search filter, so a search can restore items
        /// the previous filter removed.
        /// </summary>
        private List<SocialAppThreadListItem> fullThreadList;
        private IContactList contactList;
        private bool isWhatsApp;

        #endregion

        #region Init & Dispose

        public SocialAppWizardPage(PrivacyKindListItem owner, List<IMsgThread> threadList,
            IContactList contactList, bool isWhatsApp)
            : base()
        {
            InitializeComponent();

            this.owner = owner;
            this.threadList = threadList;
            this.contactList = contactList;
            this.isWhatsApp = isWhatsApp;

            threadListView.FullLastColumnWidth = true;
            // Items cleared out of the view by a search must stay usable, since they are added
            // back from fullThreadList; Dispose turns this on before its final clear.
            threadListView.DisposeRemovedItem = false;
        }

        #endregion

        #region Override Method

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Moves the select-all box into the header column and centres it vertically. For
            // example, a 33-pixel header with the 24-pixel box gives y = (33 - 24) / 2 = 4.
            checkBoxSelect.Parent = Content;
            checkBoxSelect.Location = new Point(0, (Content.Height - checkBoxSelect.Height) / 2);
            // From now on, owner changes push down to the items and the header box.
            owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            searchEmptyTipControl.Visible = false;
            Content.Text = ML.GetText("INF_Content", "Content");
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Rebuilds both lists and the view from threadList, starting every item checked or
        /// unchecked as the owner is.
        /// </summary>
        public void LoadData()
        {
            checkedList = new List<IMsgThread>();

            fullThreadList = new List<SocialAppThreadListItem>();
            threadListView.BeginUpdate();
            try
            {
                List<IMsgThread> temp = new List<IMsgThread>();
                temp.AddRange(CollectionHelper.ToArray(threadList));

                // Compares b to a, so the newest thread comes first.
                temp.Sort(delegate(IMsgThread a, IMsgThread b) { return b.Time.CompareTo(a.Time); });

                foreach (IMsgThread thread in temp)
                {
                    if (thread.ChatType == SmsChatType.Unknown)
                    {
                        continue;
                    }

                    SocialAppThreadListItem item = new SocialAppThreadListItem(thread, contactList, isWhatsApp);

                    if (owner.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(thread);
                    }

                    // Each recovered thread is inserted at index 0, so recovered threads sit above
                    // the rest. Because they arrive newest first, the oldest recovered thread ends
                    // up on top: recovered times 9 then 5 end as 5, 9.
                    if (thread.IsRecovered())
                    {
                        threadListView.Items.Insert(0, item);
                        fullThreadList.Insert(0, item);
                    }
                    else
                    {
                        threadListView.Items.Add(item);
                        fullThreadList.Add(item);
                    }
                }
            }
            finally
            {
                threadListView.EndUpdate();
            }

            // The handler is detached so syncing the box to the owner doesn't write back to the
            // items or to owner.CheckedByChild.
            checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            checkBoxSelect.Checked = owner.Checked;
            checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);

            smsDetailControl.ClearSubItems();
            // Setting -1 before 0 raises SelectedIndexChanged even when index 0 was already
            // selected, so the cleared detail pane shows the first thread.
            threadListView.SelectedIndex = -1;
            threadListView.SelectedIndex = 0;
        }

        #endregion

        #region Event Handlers

        private void owner_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemState(owner.Checked);

            checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            checkBoxSelect.Checked = owner.Checked;
            checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
        }

        /// <summary>
        /// Header box to items, then reports the choice up to the owner.
        /// </summary>
        private void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemState(checkBoxSelect.Checked);
            owner.CheckedByChild = checkBoxSelect.Checked;
        }

        /// <summary>
        /// Sets every item in the view and rebuilds checkedList from them. Items hidden by a search
        /// keep their state. ItemCheck is detached so each change skips the per-item handling.
        /// </summary>
        private void UpdateSubItemState(bool parentChecked)
        {
            checkedList.Clear();

            threadListView.ItemCheck -= SMSListView_ItemCheck;
            foreach (SocialAppThreadListItem item in threadListView.Items)
            {
                item.Checked = parentChecked;
                if (item.Checked)
                {
                    checkedList.Add(item.Thread);
                }
            }
            threadListView.ItemCheck += SMSListView_ItemCheck;
        }

        /// <summary>
        /// Runs on SearchingFactorChanged. Blank or whitespace text keeps every item; otherwise
        /// IsMatch filters. Then, unless IsShowAllData is set, only recovered threads are shown.
        /// </summary>
        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchText = brSearchBar.SearchText;

            List<SocialAppThreadListItem> filteredThreadList =
                new List<SocialAppThreadListItem>();

            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                filteredThreadList.AddRange(fullThreadList);
            }
            else
            {
                foreach (SocialAppThreadListItem item in fullThreadList)
                {
                    if (IsMatch(item, searchText))
                    {
                        filteredThreadList.Add(item);
                    }
                }
            }

            // checkedList is rebuilt from the checked items that end up visible, keeping it equal
            // in scope to the view for UpdateCheckboxState.
            checkedList.Clear();

            threadListView.BeginUpdate();
            threadListView.Items.Clear();
            try
            {
                foreach (SocialAppThreadListItem item in filteredThreadList)
                {
                    if (brSearchBar.IsShowAllData || item.Thread.IsRecovered())
                    {
                        if (item.Checked)
                        {
                            checkedList.Add(item.Thread);
                        }
                        threadListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                threadListView.EndUpdate();
            }

            // The empty-result tip shows only when nothing passes both filters.
            searchEmptyTipControl.Visible = threadListView.Items.Count == 0;
            smsDetailControl.ClearSubItems();

            if (threadListView.Items.Count > 0)
            {
                threadListView.ClearSelected();
                threadListView.SelectedIndex = 0;
            }

            UpdateCheckboxState();
        }

        /// <summary>
        /// When the toggled item is part of the selection, every selected item takes its new state,
        /// with the handler detached so those changes don't re-enter here. Otherwise only the
        /// toggled item is recorded.
        /// </summary>
        private void SMSListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            SocialAppThreadListItem item = e.Item as SocialAppThreadListItem;

            if (threadListView.SelectedItems.Contains(e.Item))
            {
                this.threadListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
                foreach (SocialAppThreadListItem tempItem in threadListView.SelectedItems)
                {
                    if (tempItem != item)
                    {
                        tempItem.Checked = item.Checked;
                    }
                    UpdateItemCheckState(tempItem);
                }
                this.threadListView.ItemCheck += new GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
            }
            else
            {
                UpdateItemCheckState(item);
            }

            UpdateCheckboxState();
        }

        /// <summary>
        /// Derives the header box from checkedList against the visible count, for example 5 shown
        /// with 5 checked gives Checked, 0 gives unchecked and 2 gives Indeterminate. An empty view
        /// disables both this box and the owner's box. The owner then copies the resulting state.
        /// </summary>
        private void UpdateCheckboxState()
        {
            checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            if (threadListView.Items.Count == 0)
            {
                checkBoxSelect.Checked = false;
                checkBoxSelect.Enabled = owner.CheckBoxEnable = false;
            }
            else
            {
                checkBoxSelect.Enabled = owner.CheckBoxEnable = true;

                if (checkedList.Count == threadListView.Items.Count)
                {
                    checkBoxSelect.Checked = true;
                }
                else if (checkedList.Count == 0)
                {
                    checkBoxSelect.Checked = false;
                }
                else
                {
                    checkBoxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);

            owner.CheckState = checkBoxSelect.CheckState;
        }

        /// <summary>
        /// The Contains check keeps each thread at most once, which the count comparison in
        /// UpdateCheckboxState relies on; a null item is ignored.
        /// </summary>
        private void UpdateItemCheckState(SocialAppThreadListItem item)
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

        #endregion

        #region Public Property

        /// <summary>
        /// Returns the live list itself, so it changes as items are checked or filtered.
        /// </summary>
        public ICollection CheckedList
        {
            get { return checkedList; }
        }

        #endregion

        #region List View Event Handlers

        /// <summary>
        /// Scroll bars appear only while the pointer is over the list.
        /// </summary>
        private void SMSListView_MouseEnter(object sender, System.EventArgs e)
        {
            threadListView.ScrollBars = GScrollBars.Both;
        }

        private void SMSListView_MouseLeave(object sender, System.EventArgs e)
        {
            threadListView.ScrollBars = GScrollBars.None;
        }

        /// <summary>
        /// Shows the messages of the selected thread; with no selection the detail pane is left as
        /// it is.
        /// </summary>
        private void SMSListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SocialAppThreadListItem item = (sender as GCustomListView).SelectedItem as SocialAppThreadListItem;

            if (item != null)
            {
                smsDetailControl.ShowSmsItems(contactList, item.Thread, isWhatsApp);
            }
        }

        private void SMSListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                threadListView.SelectAll();
            }
        }

        /// <summary>
        /// Only the first column sorts. None and Ascending switch to Descending, so the first click
        /// sorts Z to A, and Descending switches back to Ascending.
        /// </summary>
        private void SMSListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column > 0)
            {
                return;
            }

            GHeader.GHeaderItem columnHeader = threadListView.Columns[0];
            if (columnHeader.SortDirection == SortOrder.Ascending || columnHeader.SortDirection == SortOrder.None)
            {
                columnHeader.SortDirection = SortOrder.Descending;
            }
            else
            {
                columnHeader.SortDirection = SortOrder.Ascending;
            }

            threadListView.Sort(new SmsSorter(columnHeader.SortDirection));
        }
        #endregion

        /// <summary>
        /// Returns the local-time text only for times from the fixed lower bound up to one year
        /// after now; zero ticks or anything outside that range gives an empty string.
        /// </summary>
        public static String DataTimeToString(DateTime time)
        {
            DateTime lowestTime = new DateTime(2000, 10, 1);
            DateTime highestTime = DateTime.Now.AddYears(1);

            if (time.Ticks > 0)
            {
                if (DateTime.Compare(time, lowestTime) >= 0 && DateTime.Compare(time, highestTime) <= 0)
                {
                    return time.ToLocalTime().ToString();
                }
            }

            return string.Empty;
        }

        #region IBRWizardPage Members

        public GWizardPage Page
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Sums message counts over the items in the view only, so the total follows the current
        /// search filter.
        /// </summary>
        public int TotalCount
        {
            get
            {
                int count = 0;
                foreach (SocialAppThreadListItem item in threadListView.Items)
                {
                    count += item.TotalMsgCount;
                }
                return count;
            }
        }

        /// <summary>
        /// Tries the chat name, then each number's contact name and number, then every message
        /// body, and returns true on the first hit. A null NumberInfos is skipped.
        /// </summary>
        private bool IsMatch(SocialAppThreadListItem threadItem, string searchText)
        {
            if (CommonNewUtil.IsStringMatch(threadItem.Thread.ChatName, searchText))
            {
                return true;
            }

            if (threadItem.Thread.NumberInfos != null)
            {
                foreach (IMsgNumber numberInfos in threadItem.Thread.NumberInfos)
                {
                    if (CommonNewUtil.IsStringMatch(numberInfos.ContactName, searchText))
                    {
                        return true;
                    }

                    if (CommonNewUtil.IsStringMatch(numberInfos.Number, searchText))
                    {
                        return true;
                    }
                }
            }

            foreach (IMsgItem msgItem in threadItem.Thread.Items)
            {
                if (CommonNewUtil.IsStringMatch(msgItem.Body, searchText))
                {
                    return true;
                }
            }

            return false;
        }

        #region IDisposable Support
        /// <summary>
        /// Turns on disposal of removed items before clearing the view, so the items held there are
        /// disposed too. Any exception is swallowed so the components and base disposal still run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                threadListView.DisposeRemovedItem = true;

                threadListView.Items.Clear();
            }
            catch
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private GCustomListView threadListView;
        private GHeader.GHeaderItem Content;
        private GCheckBox checkBoxSelect;
        private GPanel pnlSmsList;
        private GImage imgMiddleLine;
        private SocialAppDetailViewControl smsDetailControl;
        private PrivacySearchBar brSearchBar;
        private GImage gImage1;
        private GImage gImage2;
        private SearchEmptyTipControl searchEmptyTipControl;

        /// <summary>
        /// Lays out the search bar on top, the 337-pixel thread list on the left, one-pixel
        /// separator lines and the detail pane filling the rest; the list's event handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.threadListView = new GCustomListView();
            this.Content = new GHeader.GHeaderItem();
            this.checkBoxSelect = new GCheckBox();
            this.pnlSmsList = new GPanel();
            this.brSearchBar = new PrivacySearchBar();
            this.gImage1 = new GImage();
            this.gImage2 = new GImage();
            this.imgMiddleLine = new GImage();
            this.smsDetailControl = new SocialAppDetailViewControl();
            this.searchEmptyTipControl = new SearchEmptyTipControl();
            this.pnlSmsList.SuspendLayout();
            ((ISupportInitialize)(this.gImage1)).BeginInit();
            ((ISupportInitialize)(this.gImage2)).BeginInit();
            ((ISupportInitialize)(this.imgMiddleLine)).BeginInit();
            this.SuspendLayout();
            // 
            // threadListView
            // 
            this.threadListView.BackColor = Color.Transparent;
            this.threadListView.BorderColor = Color.FromArgb(231, 231, 231);
            this.threadListView.BorderStyle = BorderStyle.None;
            this.threadListView.CheckBoxes = true;
            this.threadListView.Columns.AddRange(new GHeader.GHeaderItem[] { this.Content });
            this.threadListView.Dock = DockStyle.Left;
            this.threadListView.EvenLineColor = Color.White;
            this.threadListView.FixedItemSize = 60;
            this.threadListView.FloatScrollBar = true;
            this.threadListView.FrameSelectionBorderColor = Color.FromArgb(0, 180, 255);
            this.threadListView.FrameSelectionFillColor = Color.FromArgb(20, 0, 180, 255);
            this.threadListView.FullLastColumnWidth = true;
            this.threadListView.GridLines = ListViewGridLines.Both;
            this.threadListView.GridLinesColor = Color.FromArgb(224, 224, 224);
            this.threadListView.HeaderHeight = 33;
            this.threadListView.HighlightBackColor = Color.FromArgb(20, 0, 180, 255);
            this.threadListView.HighlightForeColor = Color.FromArgb(77, 77, 77);
            this.threadListView.HighlightNoFocusBackColor = Color.FromArgb(20, 0, 180, 255);
            this.threadListView.HighlightNoFocusForeColor = Color.FromArgb(77, 77, 77);
            this.threadListView.HotlightBackColor = Color.FromArgb(247, 250, 253);
            this.threadListView.HotlightForeColor = Color.FromArgb(77, 77, 77);
            this.threadListView.Location = new Point(21, 50);
            this.threadListView.Margin = new Padding(0);
            this.threadListView.Name = "threadListView";
            this.threadListView.OddLineColor = Color.FromArgb(250, 250, 250);
            this.threadListView.ScrollBars = GScrollBars.None;
            this.threadListView.SelectionMode = SelectionMode.MultiExtended;
            this.threadListView.ShowZebras = true;
            this.threadListView.Size = new Size(337, 520);
            this.threadListView.TabIndex = 4;
            this.threadListView.TabStop = true;
            this.threadListView.ColumnClick += new ColumnClickEventHandler(this.SMSListView_ColumnClick);
            this.threadListView.SelectedIndexChanged += new EventHandler(this.SMSListView_SelectedIndexChanged);
            this.threadListView.ItemCheck += new GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
            this.threadListView.MouseEnter += new EventHandler(this.SMSListView_MouseEnter);
            this.threadListView.MouseLeave += new EventHandler(this.SMSListView_MouseLeave);
            this.threadListView.KeyUp += new KeyEventHandler(this.SMSListView_KeyUp);
            // 
            // Content
            // 
            this.Content.AllowResize = false;
            this.Content.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.Content.ForeColor = Color.FromArgb(102, 102, 102);
            this.Content.MinimumSize = new Size(100, 0);
            this.Content.Name = "Content";
            this.Content.Text = "Content";
            this.Content.TextAlign = HorizontalAlignment.Center;
            this.Content.Width = 330;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.Checked = true;
            this.checkBoxSelect.CheckState = CheckState.Checked;
            this.checkBoxSelect.ContentLayout = ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new Point(22, 54);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new Size(36, 24);
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            this.checkBoxSelect.CheckedChanged += new EventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // pnlSmsList
            // 
            this.pnlSmsList.Dock = DockStyle.Fill;
            this.pnlSmsList.GControls.Add(this.brSearchBar);
            this.pnlSmsList.GControls.Add(this.gImage1);
            this.pnlSmsList.GControls.Add(this.threadListView);
            this.pnlSmsList.GControls.Add(this.gImage2);
            this.pnlSmsList.GControls.Add(this.imgMiddleLine);
            this.pnlSmsList.GControls.Add(this.smsDetailControl);
            this.pnlSmsList.GControls.Add(this.checkBoxSelect);
            this.pnlSmsList.GControls.Add(this.searchEmptyTipControl);
            this.pnlSmsList.Location = new Point(0, 0);
            this.pnlSmsList.Name = "pnlSmsList";
            this.pnlSmsList.Padding = new Padding(20, 0, 20, 0);
            this.pnlSmsList.Size = new Size(860, 570);
            // 
            // brSearchBar
            // 
            this.brSearchBar.Dock = DockStyle.Top;
            this.brSearchBar.Location = new Point(20, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = true;
            this.brSearchBar.Size = new Size(820, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new EventHandler(this.brSearchBar_SearchTextChanged);
            // 
            // gImage1
            // 
            this.gImage1.BackColor = Color.FromArgb(231, 231, 231);
            this.gImage1.Dock = DockStyle.Left;
            this.gImage1.Location = new Point(20, 50);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new Size(1, 520);
            // 
            // gImage2
            // 
            this.gImage2.BackColor = Color.FromArgb(231, 231, 231);
            this.gImage2.Dock = DockStyle.Right;
            this.gImage2.Location = new Point(839, 50);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new Size(1, 520);
            // 
            // imgMiddleLine
            // 
            this.imgMiddleLine.BackColor = Color.FromArgb(231, 231, 231);
            this.imgMiddleLine.Dock = DockStyle.Left;
            this.imgMiddleLine.Location = new Point(358, 50);
            this.imgMiddleLine.Name = "imgMiddleLine";
            this.imgMiddleLine.Size = new Size(1, 520);
            // 
            // smsDetailControl
            // 
            this.smsDetailControl.BackColor = Color.White;
            this.smsDetailControl.Dock = DockStyle.Fill;
            this.smsDetailControl.Location = new Point(359, 50);
            this.smsDetailControl.Name = "smsDetailControl";
            this.smsDetailControl.Size = new Size(480, 520);
            this.smsDetailControl.TabStop = true;
            // 
            // searchEmptyTipControl
            // 
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new Point(217, 265);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new Size(427, 78);
            this.searchEmptyTipControl.TabStop = true;
            // 
            // SocialAppWizardPage
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ForeColor = Color.FromArgb(71, 71, 71);
            this.GControls.Add(this.pnlSmsList);
            this.Margin = new Padding(3, 3, 0, 3);
            this.Name = "BRSmsPage";
            this.Size = new Size(860, 570);
            this.pnlSmsList.ResumeLayout(false);
            this.pnlSmsList.PerformLayout();
            ((ISupportInitialize)(this.gImage1)).EndInit();
            ((ISupportInitialize)(this.gImage2)).EndInit();
            ((ISupportInitialize)(this.imgMiddleLine)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
