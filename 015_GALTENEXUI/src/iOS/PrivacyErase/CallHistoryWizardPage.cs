/*
 * Shows a device's call history as a checkable list so the user can choose which calls to include,
 * and keeps the chosen call items in a list that callers read through CheckedList. LoadData must
 * run before any search or check handler, because it creates checkedList and fullCalllogList; it
 * orders calls newest first and moves recovered items to the top. The header checkbox, the owner
 * item's check state and the row checks are kept in step, and each handler detaches the others
 * while it sets values so that one change does not re-enter the rest. Searching filters
 * fullCalllogList, rebuilds the visible rows and then recomputes the header and owner state.
 * Clicking a column header toggles that column's direction and sorts the rows with SortCall.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZALRELIN.Device;
    using GALTENEX.UI.Utils;
    using WUL.Ctrls;
    using WUL.Ctrls.GHeader;
    using WUL.Localization;

    [ToolboxItem(false)]
    internal class CallHistoryWizardPage : GWizardPage, IBRWizardPage
    {
        /// <summary>
        /// Parent item whose check state mirrors this page's header checkbox; its CheckedChanged
        /// event pushes a bulk check onto the rows.
        /// </summary>
        private PrivacyKindListItem owner;
        /// <summary>
        /// Call items of the currently shown rows that are checked. It is rebuilt on search and on
        /// bulk checks, and it stays null until LoadData runs.
        /// </summary>
        private List<ICallItem> checkedList;
        private ICallItemList callList;
        private IContactList contactList;
        /// <summary>
        /// Every row built by LoadData, in display order. Search filters from this list rather than
        /// from the list view, so rows hidden by a filter keep their Checked value and can come
        /// back.
        /// </summary>
        private List<CallHistoryListItem> fullCalllogList;
        private IContainer components;
        private GPanel CallLogPannel;
        private GCustomListView callLogListView;
        private GCheckBox checkboxSelect;
        private GHeaderItem CallName;
        private GHeaderItem CallDate;
        private GHeaderItem CallType;
        private GHeaderItem CallDuration;
        private PrivacySearchBar brSearchBar;
        private GHeaderItem CallLocation;
        private SearchEmptyTipControl searchEmptyTipControl;

        /// <summary>
        /// Every column header's size and text changes go to one shared handler, and the page
        /// follows the owner's check changes from construction on.
        /// </summary>
        public CallHistoryWizardPage(PrivacyKindListItem owner, ICallItemList callList, IContactList contactList)
        {
            this.InitializeComponent();
            ((GControl) this.CallName).SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallDate).SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallType).SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallDuration).SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallLocation).SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallName).TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallDate).TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallType).TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallDuration).TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            ((GControl) this.CallLocation).TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.callLogListView.Items.Clear();
            this.callList = callList;
            this.owner = owner;
            this.contactList = contactList;
            owner.CheckedChanged += new EventHandler(this.owner_CheckedChanged);
            // Rows removed while filtering must not be disposed, because they are added back from
            // fullCalllogList later.
            this.callLogListView.DisposeRemovedItem = false;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Turning disposal back on makes this Clear dispose every row still in the view.
                // Any exception is swallowed so that component and base disposal still run.
                this.callLogListView.DisposeRemovedItem = true;
                this.callLogListView.Items.Clear();
            }
            catch (Exception)
            {
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel, list view, five column headers, header checkbox, search bar and
        /// empty-result tip. The header checkbox starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.CallLogPannel = new GPanel();
            this.callLogListView = new GCustomListView();
            this.CallName = new GHeaderItem();
            this.CallLocation = new GHeaderItem();
            this.CallDate = new GHeaderItem();
            this.CallType = new GHeaderItem();
            this.CallDuration = new GHeaderItem();
            this.checkboxSelect = new GCheckBox();
            this.brSearchBar = new PrivacySearchBar();
            this.searchEmptyTipControl = new SearchEmptyTipControl();
            ((GScrollableControl) this.CallLogPannel).SuspendLayout();
            base.SuspendLayout();
            ((GControl) this.CallLogPannel).Dock = DockStyle.Fill;
            ((GScrollableControl) this.CallLogPannel).GControls.Add(this.callLogListView);
            ((GScrollableControl) this.CallLogPannel).GControls.Add(this.checkboxSelect);
            ((GScrollableControl) this.CallLogPannel).GControls.Add(this.brSearchBar);
            ((GScrollableControl) this.CallLogPannel).GControls.Add(this.searchEmptyTipControl);
            ((GControl) this.CallLogPannel).Location = new Point(0, 0);
            ((GControl) this.CallLogPannel).Name = "CallLogPannel";
            ((GControl) this.CallLogPannel).Padding = new Padding(20, 0, 20, 0);
            ((GControl) this.CallLogPannel).Size = new Size(860, 570);
            ((GControl) this.CallLogPannel).TabIndex = 3;
            ((GControl) this.callLogListView).BackColor = Color.Transparent;
            ((GScrollableControl) this.callLogListView).BorderColor = Color.FromArgb(231, 231, 231);
            this.callLogListView.BorderSelect = true;
            ((GScrollableControl) this.callLogListView).BorderStyle = BorderStyle.FixedSingle;
            this.callLogListView.CheckBoxes = true;
            this.callLogListView.Columns.AddRange(new GHeaderItem[] { this.CallName, this.CallLocation, this.CallDate, this.CallType, this.CallDuration });
            ((GControl) this.callLogListView).Dock = DockStyle.Fill;
            this.callLogListView.EvenLineColor = Color.White;
            this.callLogListView.FixedItemSize = 60;
            ((GScrollableControl) this.callLogListView).FloatScrollBar = true;
            this.callLogListView.FrameSelectionBorderColor = Color.FromArgb(0, 180, 255);
            this.callLogListView.FrameSelectionFillColor = Color.FromArgb(20, 0, 180, 255);
            this.callLogListView.FullLastColumnWidth = true;
            this.callLogListView.GridLines = ListViewGridLines.Both;
            this.callLogListView.GridLinesColor = Color.FromArgb(224, 224, 224);
            this.callLogListView.HeaderHeight = 33;
            this.callLogListView.HighlightBackColor = Color.FromArgb(20, 0, 180, 255);
            this.callLogListView.HighlightForeColor = Color.FromArgb(77, 77, 77);
            this.callLogListView.HighlightNoFocusBackColor = Color.FromArgb(20, 0, 180, 255);
            this.callLogListView.HighlightNoFocusForeColor = Color.FromArgb(77, 77, 77);
            this.callLogListView.HotlightBackColor = Color.FromArgb(247, 250, 253);
            this.callLogListView.HotlightForeColor = Color.FromArgb(77, 77, 77);
            ((GControl) this.callLogListView).Location = new Point(20, 50);
            ((GControl) this.callLogListView).Margin = new Padding(0);
            ((GControl) this.callLogListView).Name = "callLogListView";
            this.callLogListView.OddLineColor = Color.FromArgb(250, 250, 250);
            this.callLogListView.SelectionMode = SelectionMode.MultiExtended;
            this.callLogListView.ShowZebras = true;
            ((GControl) this.callLogListView).Size = new Size(820, 520);
            ((GControl) this.callLogListView).TabIndex = 4;
            ((GControl) this.callLogListView).TabStop = true;
            this.callLogListView.ColumnClick += new ColumnClickEventHandler(this.CallLogListView_ColumnClick);
            this.callLogListView.ItemCheck += new GCustomListItemCheckEventHandler(this.CallLogListView_ItemCheck);
            ((GControl) this.callLogListView).MouseEnter += new EventHandler(this.CallLogListView_MouseEnter);
            ((GControl) this.callLogListView).MouseLeave += new EventHandler(this.CallLogListView_MouseLeave);
            ((GControl) this.callLogListView).KeyUp += new KeyEventHandler(this.CallLogListView_KeyUp);
            ((GControl) this.CallName).Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
            ((GControl) this.CallName).ForeColor = Color.FromArgb(102, 102, 102);
            ((GControl) this.CallName).MaximumSize = new Size(320, 0);
            ((GControl) this.CallName).MinimumSize = new Size(220, 0);
            ((GControl) this.CallName).Name = "CallName";
            ((GControl) this.CallName).Text = "Name";
            this.CallName.TextAlign = HorizontalAlignment.Center;
            this.CallName.Width = 298;
            ((GControl) this.CallName).Click += new EventHandler(this.Name_Click);
            ((GControl) this.CallLocation).Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
            ((GControl) this.CallLocation).ForeColor = Color.FromArgb(102, 102, 102);
            ((GControl) this.CallLocation).Name = "CallLocation";
            ((GControl) this.CallLocation).Text = "Location";
            this.CallLocation.TextAlign = HorizontalAlignment.Center;
            this.CallLocation.Width = 110;
            ((GControl) this.CallLocation).Click += new EventHandler(this.CallLocation_Click);
            ((GControl) this.CallDate).Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
            ((GControl) this.CallDate).ForeColor = Color.FromArgb(102, 102, 102);
            ((GControl) this.CallDate).MaximumSize = new Size(300, 0);
            ((GControl) this.CallDate).MinimumSize = new Size(180, 0);
            ((GControl) this.CallDate).Name = "CallDate";
            ((GControl) this.CallDate).Text = "Date";
            this.CallDate.TextAlign = HorizontalAlignment.Center;
            this.CallDate.Width = 200;
            ((GControl) this.CallDate).Click += new EventHandler(this.Date_Click);
            ((GControl) this.CallType).Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
            ((GControl) this.CallType).ForeColor = Color.FromArgb(102, 102, 102);
            ((GControl) this.CallType).MaximumSize = new Size(160, 0);
            ((GControl) this.CallType).MinimumSize = new Size(100, 0);
            ((GControl) this.CallType).Name = "CallType";
            ((GControl) this.CallType).Text = "Type";
            this.CallType.TextAlign = HorizontalAlignment.Center;
            this.CallType.Width = 100;
            ((GControl) this.CallType).Click += new EventHandler(this.Type_Click);
            this.CallDuration.AllowResize = false;
            ((GControl) this.CallDuration).Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
            ((GControl) this.CallDuration).ForeColor = Color.FromArgb(102, 102, 102);
            ((GControl) this.CallDuration).MaximumSize = new Size(135, 0);
            ((GControl) this.CallDuration).MinimumSize = new Size(100, 0);
            ((GControl) this.CallDuration).Name = "CallDuration";
            ((GControl) this.CallDuration).Text = "Duration";
            this.CallDuration.TextAlign = HorizontalAlignment.Center;
            this.CallDuration.Width = 105;
            ((GControl) this.CallDuration).Click += new EventHandler(this.Duration_Click);
            this.checkboxSelect.Checked = true;
            this.checkboxSelect.CheckState = CheckState.Checked;
            this.checkboxSelect.ContentLayout = ContentAlignment.MiddleCenter;
            ((GControl) this.checkboxSelect).Location = new Point(15, 56);
            ((GControl) this.checkboxSelect).Name = "checkboxSelect";
            ((GControl) this.checkboxSelect).Size = new Size(36, 24);
            ((GControl) this.checkboxSelect).TabIndex = 3;
            ((GControl) this.checkboxSelect).TabStop = true;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
            ((GControl) this.brSearchBar).Dock = DockStyle.Top;
            ((GControl) this.brSearchBar).Location = new Point(20, 0);
            ((GControl) this.brSearchBar).Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = false;
            ((GControl) this.brSearchBar).Size = new Size(820, 50);
            ((GControl) this.brSearchBar).TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new EventHandler(this.brSearchBar_SearchTextChanged);
            ((GControl) this.searchEmptyTipControl).AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            ((GControl) this.searchEmptyTipControl).Location = new Point(217, 265);
            ((GControl) this.searchEmptyTipControl).Name = "searchEmptyTipControl";
            ((GControl) this.searchEmptyTipControl).Size = new Size(427, 79);
            ((GControl) this.searchEmptyTipControl).TabStop = true;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.GControls.Add(this.CallLogPannel);
            base.Name = "BRCallLogPage";
            base.Size = new Size(860, 570);
            ((GScrollableControl) this.CallLogPannel).ResumeLayout(false);
            ((GScrollableControl) this.CallLogPannel).PerformLayout();
            base.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Moves the header checkbox into the Name column header and centres it vertically. For
            // example, a header 33 high and a box 24 high give y = (33 - 24) / 2 = 4 with integer
            // division. Texts are then localized, each with an English fallback.
            base.OnLoad(e);
            ((GControl) this.checkboxSelect).Parent = this.CallName;
            ((GControl) this.checkboxSelect).Location = new Point(0, (((GControl) this.CallName).Height - ((GControl) this.checkboxSelect).Height) / 2);
            ((GControl) this.CallLocation).Text = ML.GetText("INF_CalendarReminderLocation", "Location");
            ((GControl) this.searchEmptyTipControl).Visible = false;
            ((GControl) this.CallName).Text = ML.GetText("INF_CallHistory1", "Name");
            ((GControl) this.CallDate).Text = ML.GetText("INF_CallHistory3", "Date");
            ((GControl) this.CallType).Text = ML.GetText("INF_CallHistory4", "Type");
            ((GControl) this.CallDuration).Text = ML.GetText("INF_CallHistory5", "Duration");
        }

        /// <summary>
        /// Rebuilds all rows from callList, checking each one when the owner is checked. Existing
        /// rows are not removed here.
        /// </summary>
        public void LoadData()
        {
            // Sets the header from the owner without firing ckbSelectCall_CheckedChanged, which
            // would otherwise write back to the owner and re-check every row.
            this.checkboxSelect.CheckedChanged -= new EventHandler(this.ckbSelectCall_CheckedChanged);
            this.checkboxSelect.Checked = this.owner.Checked;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
            this.fullCalllogList = new List<CallHistoryListItem>();
            this.checkedList = new List<ICallItem>();
            this.callLogListView.BeginUpdate();
            try
            {
                List<ICallItem> list = new List<ICallItem>();
                foreach (ICallItem item in this.callList)
                {
                    list.Add(item);
                }
                // Comparing b to a sorts by time descending, so the newest call comes first.
                list.Sort((a, b) => b.Time.Ticks.CompareTo(a.Time.Ticks));
                foreach (ICallItem callItem in list)
                {
                    CallHistoryListItem item2 = new CallHistoryListItem(callItem, this.contactList);
                    if (this.owner.Checked)
                    {
                        item2.Checked = true;
                        this.checkedList.Add(callItem);
                    }
                    // Each recovered item is inserted at index 0, which reverses their order. For
                    // recovered R1 (newer) and R2 (older), the top becomes R2, R1, and the
                    // non-recovered rows follow newest first.
                    if (IRecoveryDataItemHelper.IsRecovered(callItem))
                    {
                        this.callLogListView.Items.Insert(0, item2);
                        this.fullCalllogList.Insert(0, item2);
                        continue;
                    }
                    this.callLogListView.Items.Add(item2);
                    this.fullCalllogList.Add(item2);
                }
            }
            finally
            {
                this.callLogListView.EndUpdate();
            }
            this.callLogListView.SelectedIndex = 0;
        }

        /// <summary>
        /// The user toggled the header checkbox: apply its state to every visible row, then report
        /// it to the owner.
        /// </summary>
        private void ckbSelectCall_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSubItemsCheckState(this.checkboxSelect.Checked);
            this.owner.CheckedByChild = this.checkboxSelect.Checked;
        }

        /// <summary>
        /// The owner changed from outside: update the rows, then mirror the owner on the header
        /// checkbox without re-firing its handler.
        /// </summary>
        private void owner_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSubItemsCheckState(this.owner.Checked);
            this.checkboxSelect.CheckedChanged -= new EventHandler(this.ckbSelectCall_CheckedChanged);
            this.checkboxSelect.Checked = this.owner.Checked;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
        }

        /// <summary>
        /// Only rows currently in the list view are set, so rows hidden by a search keep their old
        /// state. ItemCheck is detached so the per-row handler does not run once per row, and
        /// checkedList is rebuilt from scratch.
        /// </summary>
        private void UpdateSubItemsCheckState(bool parentCkbChecked)
        {
            this.checkedList.Clear();
            this.callLogListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.CallLogListView_ItemCheck);
            foreach (CallHistoryListItem item in this.callLogListView.Items)
            {
                item.Checked = parentCkbChecked;
                if (item.Checked)
                {
                    this.checkedList.Add(item.CallLogItem);
                }
            }
            this.callLogListView.ItemCheck += new GCustomListItemCheckEventHandler(this.CallLogListView_ItemCheck);
        }

        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            List<CallHistoryListItem> range;
            string searchText = this.brSearchBar.SearchText;
            // Empty or whitespace-only text restores every row. Otherwise the row's contact name,
            // the call's contact name, its location and its number are tried in that order, and
            // continue stops a row matching twice from being added twice.
            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                range = new List<CallHistoryListItem>();
                range.AddRange(this.fullCalllogList);
            }
            else
            {
                range = new List<CallHistoryListItem>();
                foreach (CallHistoryListItem item in this.fullCalllogList)
                {
                    if (CommonNewUtil.IsStringMatch(item.ContactName, searchText))
                    {
                        range.Add(item);
                        continue;
                    }
                    if (CommonNewUtil.IsStringMatch(item.CallLogItem.ContactName, searchText))
                    {
                        range.Add(item);
                        continue;
                    }
                    if (CommonNewUtil.IsStringMatch(item.CallLogItem.Location, searchText))
                    {
                        range.Add(item);
                        continue;
                    }
                    if (CommonNewUtil.IsStringMatch(item.CallLogItem.Number, searchText))
                    {
                        range.Add(item);
                    }
                }
            }
            // checkedList is recomputed from the rows that end up shown, so it never counts hidden
            // rows.
            this.checkedList.Clear();
            this.callLogListView.BeginUpdate();
            this.callLogListView.Items.Clear();
            try
            {
                foreach (CallHistoryListItem item2 in range)
                {
                    // A row is shown only when the bar is set to show all data or the call was
                    // recovered, so even an empty search can hide rows.
                    if (this.brSearchBar.IsShowAllData || IRecoveryDataItemHelper.IsRecovered(item2.CallLogItem))
                    {
                        if (item2.Checked)
                        {
                            this.checkedList.Add(item2.CallLogItem);
                        }
                        this.callLogListView.Items.Add(item2);
                    }
                }
            }
            finally
            {
                this.callLogListView.EndUpdate();
            }
            ((GControl) this.searchEmptyTipControl).Visible = this.callLogListView.Items.Count == 0;
            this.UpdateCheckboxState();
        }

        /// <summary>
        /// When the toggled row is part of the selection, its new state is copied to every selected
        /// row. For example, with three rows selected, checking one checks all three. The handler
        /// is detached so these copies do not recurse.
        /// </summary>
        private void CallLogListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            CallHistoryListItem item = e.Item as CallHistoryListItem;
            if (this.callLogListView.SelectedItems.Contains(e.Item))
            {
                this.callLogListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.CallLogListView_ItemCheck);
                foreach (CallHistoryListItem item2 in this.callLogListView.SelectedItems)
                {
                    if (item2 != item)
                    {
                        item2.Checked = item.Checked;
                    }
                    this.UpdateItemCheckState(item2);
                }
                this.callLogListView.ItemCheck += new GCustomListItemCheckEventHandler(this.CallLogListView_ItemCheck);
            }
            else
            {
                this.UpdateItemCheckState(item);
            }
            this.UpdateCheckboxState();
        }

        /// <summary>
        /// Derives the header state from the visible rows. An empty list leaves the box unchecked
        /// and disables it on both the page and the owner. If all rows are checked the box is
        /// checked, if none are it is unchecked, and a mix such as 2 of 5 makes it indeterminate.
        /// </summary>
        private void UpdateCheckboxState()
        {
            this.checkboxSelect.CheckedChanged -= new EventHandler(this.ckbSelectCall_CheckedChanged);
            if (this.callLogListView.Items.Count == 0)
            {
                this.checkboxSelect.Checked = false;
                ((GControl) this.checkboxSelect).Enabled = this.owner.CheckBoxEnable = false;
            }
            else
            {
                ((GControl) this.checkboxSelect).Enabled = this.owner.CheckBoxEnable = true;
                // Comparing counts works only because checkedList holds exactly the checked
                // visible rows, with no duplicates.
                if (this.checkedList.Count == this.callLogListView.Items.Count)
                {
                    this.checkboxSelect.Checked = true;
                }
                else if (this.checkedList.Count == 0)
                {
                    this.checkboxSelect.Checked = false;
                }
                else
                {
                    this.checkboxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
            // The owner receives the final three-way state, including Indeterminate.
            this.owner.CheckState = this.checkboxSelect.CheckState;
        }

        /// <summary>
        /// Rows that are not CallHistoryListItem arrive here as null and are ignored. The Contains
        /// check keeps checkedList free of duplicates, and Remove does nothing for an item that is
        /// absent.
        /// </summary>
        private void UpdateItemCheckState(CallHistoryListItem item)
        {
            if ((item != null) && (item.CallLogItem != null))
            {
                if (item.Checked)
                {
                    if (!this.checkedList.Contains(item.CallLogItem))
                    {
                        this.checkedList.Add(item.CallLogItem);
                    }
                }
                else
                {
                    this.checkedList.Remove(item.CallLogItem);
                }
            }
        }

        /// <summary>
        /// Scrollbars are shown only while the pointer is over the list and are hidden again on
        /// leave.
        /// </summary>
        private void CallLogListView_MouseEnter(object sender, EventArgs e)
        {
            ((GScrollableControl) this.callLogListView).ScrollBars = GScrollBars.Both;
        }

        private void CallLogListView_MouseLeave(object sender, EventArgs e)
        {
            ((GScrollableControl) this.callLogListView).ScrollBars = GScrollBars.None;
        }

        private void CallLogListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all rows but does not check them. Checking one row afterwards copies
            // its state to all of them through the ItemCheck handler.
            if (e.Control && (e.KeyCode == Keys.A))
            {
                this.callLogListView.SelectAll();
            }
        }

        /// <summary>
        /// A column that is unsorted or ascending switches to descending, so the first click on a
        /// column sorts it descending and later clicks alternate.
        /// </summary>
        private void SortInno(object sender, CallSortColumn column)
        {
            GHeaderItem item = sender as GHeaderItem;
            if ((item.SortDirection == SortOrder.Ascending) || (item.SortDirection == SortOrder.None))
            {
                item.SortDirection = SortOrder.Descending;
            }
            else
            {
                item.SortDirection = SortOrder.Ascending;
            }
            // The sort reorders only the rows currently in the list view.
            this.callLogListView.Sort(new SortCall(item.SortDirection, column));
        }

        private void Name_Click(object sender, EventArgs e)
        {
            this.SortInno(sender, CallSortColumn.Name);
        }

        private void Date_Click(object sender, EventArgs e)
        {
            this.SortInno(sender, CallSortColumn.Date);
        }

        private void Type_Click(object sender, EventArgs e)
        {
            this.SortInno(sender, CallSortColumn.Type);
        }

        private void Duration_Click(object sender, EventArgs e)
        {
            this.SortInno(sender, CallSortColumn.Duration);
        }

        private void CallLocation_Click(object sender, EventArgs e)
        {
            this.SortInno(sender, CallSortColumn.Location);
        }

        /// <summary>
        /// Every other column is reset to None, so its next click starts again from descending.
        /// </summary>
        private void CallLogListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            foreach (GHeaderItem columns in this.callLogListView.Columns)
            {
                if (columns.Index != e.Column)
                {
                    columns.SortDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Returns the live checkedList itself, which is null before LoadData and changes as the
        /// user checks rows.
        /// </summary>
        public ICollection CheckedList
        {
            get
            {
                return this.checkedList;
            }
        }

        public GWizardPage Page
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Counts the visible rows, so a search filter lowers it.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return this.callLogListView.Items.Count;
            }
        }

        /// <summary>
        /// No header on this page sorts by Phone or Default. Default is handled as Date in
        /// SortCall.
        /// </summary>
        private enum CallSortColumn
        {
            Default,
            Name,
            Phone,
            Date,
            Type,
            Duration,
            Location
        }

        /// <summary>
        /// Compares two rows on one column. For a descending sort it swaps the operands instead of
        /// negating the result, and it only ever returns -1, 0 or 1.
        /// </summary>
        private class SortCall : IComparer
        {
            private SortOrder sortOrder;
            private CallHistoryWizardPage.CallSortColumn column;

            public SortCall(SortOrder sortOrder, CallHistoryWizardPage.CallSortColumn column)
            {
                this.sortOrder = sortOrder;
                this.column = column;
            }

            public int Compare(object x, object y)
            {
                CallHistoryListItem item = x as CallHistoryListItem;
                CallHistoryListItem item2 = y as CallHistoryListItem;
                ICallItem callLogItem = item.CallLogItem;
                ICallItem item4 = item2.CallLogItem;
                string str = string.Empty;
                string str2 = string.Empty;
                long num = 0L;
                long num2 = 0L;
                int num3 = 0;
                switch (this.column)
                {
                    case CallHistoryWizardPage.CallSortColumn.Name:
                    case CallHistoryWizardPage.CallSortColumn.Phone:
                    case CallHistoryWizardPage.CallSortColumn.Type:
                    case CallHistoryWizardPage.CallSortColumn.Location:
                    {
                        switch (this.column)
                        {
                            case CallHistoryWizardPage.CallSortColumn.Name:
                                str = callLogItem.ContactName;
                                str2 = item4.ContactName;
                                break;

                            case CallHistoryWizardPage.CallSortColumn.Phone:
                                str = callLogItem.Number;
                                str2 = item4.Number;
                                break;

                            case CallHistoryWizardPage.CallSortColumn.Type:
                                // Type sorts by the text from GetCallType, not by the numeric call
                                // type.
                                str = CallHistoryListItem.GetCallType(callLogItem.CallType);
                                str2 = CallHistoryListItem.GetCallType(item4.CallType);
                                break;

                            case CallHistoryWizardPage.CallSortColumn.Location:
                                str = callLogItem.Location;
                                str2 = item4.Location;
                                break;
                        }
                        if (this.sortOrder == SortOrder.Descending)
                        {
                            string a = str;
                            str = str2;
                            str2 = a;
                        }
                        // Names, numbers, types and locations compare ordinally and ignore case.
                        int num4 = string.Compare(str, str2, StringComparison.OrdinalIgnoreCase);
                        if (num4 != 0)
                        {
                            num3 = (num4 > 0) ? 1 : -1;
                        }
                        break;
                    }
                    case CallHistoryWizardPage.CallSortColumn.Duration:
                        // Durations are cut to whole seconds, so 59.9 s and 59.2 s compare as
                        // equal.
                        num = (int) callLogItem.Duration.TotalSeconds;
                        num2 = (int) item4.Duration.TotalSeconds;
                        if (this.sortOrder == SortOrder.Descending)
                        {
                            long num6 = num;
                            num = num2;
                            num2 = num6;
                        }
                        if ((num - num2) != 0L)
                        {
                            num3 = ((num - num2) > 0L) ? 1 : -1;
                        }
                        break;

                    case CallHistoryWizardPage.CallSortColumn.Default:
                    case CallHistoryWizardPage.CallSortColumn.Date:
                        // Dates compare by tick count, so any difference in time, even under a
                        // second, sets the order.
                        num = callLogItem.Time.Ticks;
                        num2 = item4.Time.Ticks;
                        if (this.sortOrder == SortOrder.Descending)
                        {
                            long num8 = num;
                            num = num2;
                            num2 = num8;
                        }
                        if ((num - num2) != 0L)
                        {
                            num3 = ((num - num2) > 0L) ? 1 : -1;
                        }
                        break;
                }
                return num3;
            }
        }
    }
}
