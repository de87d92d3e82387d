/*
 * Shows the reminders of one privacy category as a checkable, searchable, sortable list inside an
 * erase wizard, and keeps three check states in step: each row, the header select-all box, and the
 * owning category item. LoadData fills the list from the given reminders and seeds every row's
 * check from the owner. Changes then flow both ways: the owner's change pushes down to all rows,
 * and a row change pushes up through UpdateCheckboxState. The handlers are detached around
 * programmatic check changes so that one update does not set off the opposite one. checkedList is
 * the shared record of what will be erased, and CheckedList exposes it to the wizard.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using GALTENEX.UI.Utils;
    using WUL.Ctrls;
    using WUL.Localization;
    using ZALRELIN.Device;

    /// <summary>
    /// ReminderWizardPage lists the reminders that can be selected for erasing.
    /// </summary>
    [ToolboxItem(false)]
    class ReminderWizardPage : GWizardPage, IBRWizardPage
    {
        /// <summary>
        /// Category item this page belongs to; its CheckedChanged is subscribed in the constructor,
        /// and this page writes back its CheckedByChild, CheckState and CheckBoxEnable.
        /// </summary>
        PrivacyKindListItem owner;

        /// <summary>
        /// Reminders whose rows are checked and currently in the list view; rebuilt on every
        /// search, so checked rows hidden by a filter are not counted.
        /// </summary>
        List<IReminder> checkedList;
        List<IReminder> showingReminders;
        /// <summary>
        /// Every row built by LoadData, recovered ones first; searches filter from this list rather
        /// than from the view, so hidden rows are not lost.
        /// </summary>
        List<ReminderListItem> fullReminderList;

        /// <summary>
        /// Create content page.
        /// </summary>
        /// <param name="owner">Parent category item</param>
        /// <param name="showingReminders">Reminders to show</param>
        public ReminderWizardPage(PrivacyKindListItem owner, List<IReminder> showingReminders)
        {
            // Both size and text changes of every column except Status and Location go to the same
            // shared handler.
            InitializeComponent();

            this.TitleColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.PriorityColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.DateColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.ListColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.NoteColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);

            this.TitleColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.PriorityColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.DateColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.ListColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.NoteColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);

            this.reminderListView.Items.Clear();
            this.showingReminders = showingReminders;

            // The owner is stored before LoadData runs, because LoadData reads owner.Checked.
            this.owner = owner; 
            this.owner.CheckedChanged += new EventHandler(owner_CheckedChanged);

            // Searches clear Items and re-add the same row objects from fullReminderList, so
            // removing a row from the view must not end it; Dispose turns this back on before the
            // final clear.
            this.reminderListView.DisposeRemovedItem = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.checkboxSelect.Parent = this.TitleColumn;
            // Centres the box vertically in the header: a 33-pixel-high header and the 24-pixel
            // box give y = (33 - 24) / 2 = 4.
            this.checkboxSelect.Location = new Point(0, (this.TitleColumn.Height - this.checkboxSelect.Height) / 2);
            this.searchEmptyTipControl.Visible = false;

            // Header texts set in the designer are replaced here with texts looked up by resource
            // key through ML.GetText.
            this.TitleColumn.Text = ML.GetText("INF_Reminder1", "Title");
            this.PriorityColumn.Text = ML.GetText("INF_Reminder6", "Priority");
            this.DateColumn.Text = ML.GetText("INF_Reminder4", "Date");
            this.ListColumn.Text = ML.GetText("INF_Reminder2", "List");
            this.NoteColumn.Text = ML.GetText("INF_Reminder7", "Note");
            this.StatusColumn.Text = ML.GetText("DR_BR_ReminderStatus", "Status");
            this.LocationColumn.Text = ML.GetText("DR_BR_ReminderLocation", "Location");

        }

        public void LoadData()
        {
            // The handler is detached while the box copies the owner's state, so this copy does
            // not report back to the owner as a user change.
            this.checkboxSelect.CheckedChanged -= new System.EventHandler(this.ckbSelectCall_CheckedChanged);
            this.checkboxSelect.Checked = owner.Checked;
            this.checkboxSelect.CheckedChanged += new System.EventHandler(this.ckbSelectCall_CheckedChanged);

            // Must run before any search or item check, since those handlers use checkedList and
            // fullReminderList.
            checkedList = new List<IReminder>();
            fullReminderList = new List<ReminderListItem>();
            this.reminderListView.BeginUpdate();
            try
            {
                foreach (IReminder reminder in showingReminders)
                {
                    ReminderListItem item = new ReminderListItem(reminder);
                    if (owner.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(reminder);
                    }

                    // Recovered reminders are inserted at the top, so they end up in reverse input
                    // order ahead of the rest: input A (recovered), B, C (recovered) gives C, A,
                    // B.
                    if (reminder.IsRecovered())
                    {
                        this.reminderListView.Items.Insert(0, item);
                        fullReminderList.Insert(0, item);
                    }
                    else
                    {
                        this.reminderListView.Items.Add(item);
                        fullReminderList.Add(item);
                    }
                }
            }
            finally
            {
                this.reminderListView.EndUpdate();
            }
            this.reminderListView.SelectedIndex = 0;
        }

        /// <summary>
        /// A user click on the select-all box checks or unchecks every visible row, then tells the
        /// owner the change came from its child page.
        /// </summary>
        private void ckbSelectCall_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSubItemsCheckState(this.checkboxSelect.Checked);
            this.owner.CheckedByChild = this.checkboxSelect.Checked;
        }

        /// <summary>
        /// The owner was toggled from outside, so every row and the header box follow it; the
        /// header box's handler is detached so it does not echo back to the owner.
        /// </summary>
        void owner_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSubItemsCheckState(this.owner.Checked);
            this.checkboxSelect.CheckedChanged -= new System.EventHandler(this.ckbSelectCall_CheckedChanged);
            this.checkboxSelect.Checked = owner.Checked;
            this.checkboxSelect.CheckedChanged += new System.EventHandler(this.ckbSelectCall_CheckedChanged);
        }

        /// <summary>
        /// Sets every visible row to one state and rebuilds checkedList from them; ItemCheck is
        /// detached so the per-row handler does not also run for each row.
        /// </summary>
        private void UpdateSubItemsCheckState(bool parentCkbChecked)
        {
            this.checkedList.Clear();
            this.reminderListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.reminderListView_ItemCheck);
            foreach (ReminderListItem item in this.reminderListView.Items)
            {
                item.Checked = parentCkbChecked;
                if (item.Checked)
                {
                    this.checkedList.Add(item.Reminder);
                }
            }
            this.reminderListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.reminderListView_ItemCheck);
        }

        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchText = this.brSearchBar.SearchText;

            List<ReminderListItem> searchResult = new List<ReminderListItem>();

            // Blank or whitespace-only text restores the full list.
            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                searchResult.AddRange(this.fullReminderList);
            }
            else
            {
                foreach (ReminderListItem item in this.fullReminderList)
                {
                    if (this.IsMatch(item.Reminder, searchText))
                    {
                        searchResult.Add(item);
                    }
                }
            }

            this.checkedList.Clear();
            this.reminderListView.BeginUpdate();
            this.reminderListView.Items.Clear();
            try
            {
                foreach (ReminderListItem item in searchResult)
                {
                    // Rows are filtered by recovery state only when the bar allows filtering and
                    // is not set to show all data; the designer sets AllowFilter to false, so by
                    // default every text match is shown.
                    if (!(this.brSearchBar.AllowFilter) || this.brSearchBar.IsShowAllData || item.Reminder.IsRecovered())
                    {
                        // Rows keep their Checked flag while hidden, so a row checked earlier is
                        // counted again as soon as a search shows it.
                        if (item.Checked)
                        {
                            this.checkedList.Add(item.Reminder);
                        }
                        this.reminderListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                this.reminderListView.EndUpdate();
            }

            // The empty-result tip shows only when nothing matched.
            this.searchEmptyTipControl.Visible = this.reminderListView.Items.Count == 0;

            this.UpdateCheckboxState();
        }

        private void reminderListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            ReminderListItem item = e.Item as ReminderListItem;
            // If the clicked row is part of a multi-row selection, its new state is copied to
            // every selected row; otherwise only that row's entry in checkedList is updated.
            if (this.reminderListView.SelectedItems.Contains(e.Item))
            {
                // Detached so that setting the other rows' Checked does not re-enter this handler
                // once per row.
                this.reminderListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.reminderListView_ItemCheck);
                foreach (ReminderListItem curItem in this.reminderListView.SelectedItems)
                {
                    if (curItem != item)
                    {
                        curItem.Checked = item.Checked;
                    }
                    this.UpdateItemCheckState(curItem);
                }
                this.reminderListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.reminderListView_ItemCheck);
            }
            else
            {
                this.UpdateItemCheckState(item);
            }

            this.UpdateCheckboxState();
        }

        /// <summary>
        /// Derives the header box from counts: no rows disables it and the owner's box; all rows
        /// checked gives Checked, none gives Unchecked, anything else gives Indeterminate. For
        /// example, 5 rows with 2 checked give Indeterminate.
        /// </summary>
        private void UpdateCheckboxState()
        {
            this.checkboxSelect.CheckedChanged -= new System.EventHandler(this.ckbSelectCall_CheckedChanged);
            if (this.reminderListView.Items.Count == 0)
            {
                this.checkboxSelect.Checked = false;
                this.checkboxSelect.Enabled = this.owner.CheckBoxEnable = false;
            }
            else
            {
                this.checkboxSelect.Enabled = this.owner.CheckBoxEnable = true;
                if (this.checkedList.Count == reminderListView.Items.Count)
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
            this.checkboxSelect.CheckedChanged += new System.EventHandler(this.ckbSelectCall_CheckedChanged);
            // The owner always ends with the same CheckState as the header box, including when the
            // list is empty.
            this.owner.CheckState = this.checkboxSelect.CheckState;
        }


        private void UpdateItemCheckState(ReminderListItem item)
        {
            if (item == null || item.Reminder == null)
            {
                return;
            }

            if (item.Checked)
            {
                // The Contains test keeps each reminder in the list at most once, since selected
                // rows may pass through here more than once.
                if (!this.checkedList.Contains(item.Reminder))
                {
                    this.checkedList.Add(item.Reminder);
                }
            }
            else
            {
                this.checkedList.Remove(item.Reminder);
            }
        }

        private void reminderListView_MouseEnter(object sender, EventArgs e)
        {
            // Scroll bars are shown only while the pointer is over the list and hidden again when
            // it leaves.
            this.reminderListView.ScrollBars = GScrollBars.Both;
        }

        private void reminderListView_MouseLeave(object sender, EventArgs e)
        {
            this.reminderListView.ScrollBars = GScrollBars.None;
        }

        private void reminderListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row; it does not check them.
            if (e.Control && e.KeyCode == Keys.A)
            {
                reminderListView.SelectAll();
            }
        }

        private void reminderListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //1) Set Sort Direction 
            foreach (GHeader.GHeaderItem column in this.reminderListView.Columns)
            {
                // Only the clicked column keeps its sort direction, so each click sorts by one
                // column.
                if (column.Index != e.Column)
                {
                    column.SortDirection = SortOrder.None;
                }
            }

            GHeader.GHeaderItem myColumn = this.reminderListView.Columns[e.Column];

            // A column that is not yet sorted starts descending; after that each click flips the
            // direction.
            if (myColumn.SortDirection == SortOrder.Ascending || myColumn.SortDirection == SortOrder.None)
            {
                myColumn.SortDirection = SortOrder.Descending;
            }
            else
            {
                myColumn.SortDirection = SortOrder.Ascending;
            }

            //2) Sort
            this.reminderListView.Sort(new Sorter(myColumn.SortDirection, (ReminderSortColumn)e.Column));

        }

        #region IBRWizardPage Members

        /// <summary>
        /// The live list is returned, so it changes with later checks and searches.
        /// </summary>
        public ICollection CheckedList
        {
            get { return this.checkedList; }
        }

        public GWizardPage Page
        {
            get { return this; }
        }

        /// <summary>
        /// Counts the rows now in the view, which after a search can be fewer than those loaded.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return this.reminderListView.Items.Count;
            }
        }
        #endregion

        #region Sorter

        /// <summary>
        /// The values match the order in which InitializeComponent adds the columns (Title, List,
        /// Status, Date, Location, Priority, Note), so a clicked column index can be cast straight
        /// to this enum.
        /// </summary>
        private enum ReminderSortColumn : int
        {
            Title = 0,
            List = 1,
            Status = 2,
            StartDate = 3,
            Location = 4,
            Priority = 5,
            Note = 6
        }

        /// <summary>
        /// Compares two list rows by one column and gives -1, 0 or 1. Descending order is made by
        /// swapping the two values before the comparison, not by negating the result.
        /// </summary>
        class Sorter : IComparer
        {
            SortOrder sortOrder;
            ReminderSortColumn column;

            public Sorter(SortOrder sortOrder, ReminderSortColumn column)
            {
                this.sortOrder = sortOrder;
                this.column = column;
            }

            #region IComparer Members

            public int Compare(object x, object y)
            {
                ReminderListItem itemX = x as ReminderListItem;
                ReminderListItem itemY = y as ReminderListItem;

                IReminder reminder_x = itemX.Reminder;
                IReminder reminder_y = itemY.Reminder;

                string valueX = string.Empty;
                string valueY = string.Empty;

                long timeValueX = 0;
                long timeValueY = 0;

                int retval = 0;

                switch (column)
                {
                    case ReminderSortColumn.Title:
                    case ReminderSortColumn.List:
                    case ReminderSortColumn.Location:
                    case ReminderSortColumn.Note:

                        switch (column)
                        {
                            case ReminderSortColumn.Title:
                                valueX = reminder_x.Title;
                                valueY = reminder_y.Title;
                                break;
                            case ReminderSortColumn.Note:
                                valueX = reminder_x.Description;
                                valueY = reminder_y.Description;
                                break;

                            case ReminderSortColumn.List:
                                valueX = reminder_x.List;
                                valueY = reminder_y.List;
                                break;
                            case ReminderSortColumn.Location:
                                valueX = reminder_x.LocationTitle;
                                valueY = reminder_y.LocationTitle;
                                break;
                        }
                        // Swapping the operands reverses the result: "a" against "b" gives -1
                        // ascending, and after the swap gives 1 descending.
                        if (this.sortOrder == SortOrder.Descending)
                        {
                            string temp = valueX;
                            valueX = valueY;
                            valueY = temp;
                        }

                        // Comparison ignores letter case, so "apple" and "Apple" give 0 and keep
                        // no set order between them.
                        int compareValue = string.Compare(valueX, valueY, StringComparison.OrdinalIgnoreCase);

                        if (compareValue != 0)
                        {
                            retval = compareValue > 0 ? 1 : -1;
                        }
                        break;
                    case ReminderSortColumn.StartDate:
                        // Due times are compared by tick count, so two reminders due at the same
                        // instant compare equal.
                        timeValueX = reminder_x.DueTime.Ticks;
                        timeValueY = reminder_y.DueTime.Ticks;
                        if (this.sortOrder == SortOrder.Descending)
                        {
                            long temp = timeValueX;
                            timeValueX = timeValueY;
                            timeValueY = temp;
                        }

                        if (timeValueX - timeValueY != 0)
                        {
                            retval = (timeValueX - timeValueY) > 0 ? 1 : -1;
                        }
                        break;
                    case ReminderSortColumn.Priority:
                        int priorityX = (int)reminder_x.Priority;
                        int priorityY = (int)reminder_y.Priority;

                        // A reminder with no priority is given 100, so ascending puts it after
                        // every level whose integer value is below 100.
                        if (reminder_x.Priority == ReminderPriorityLevel.None)
                        {
                            priorityX = 100;
                        }
                        if (reminder_y.Priority == ReminderPriorityLevel.None)
                        {
                            priorityY = 100;
                        }

                        if (this.sortOrder == SortOrder.Descending)
                        {
                            int temp = priorityX;
                            priorityX = priorityY;
                            priorityY = temp;
                        }

                        if (priorityX - priorityY != 0)
                        {
                            retval = priorityX - priorityY > 0 ? 1 : -1;
                        }
                        break;
                    case ReminderSortColumn.Status:
                        // A completion time equal to the default DateTime counts as 0 (not
                        // completed), any other as 1, so ascending lists unfinished reminders
                        // first.
                        int statusX = reminder_x.CompletionTime == new DateTime() ? 0 : 1;
                        int statusY = reminder_y.CompletionTime == new DateTime() ? 0 : 1;
                        if (this.sortOrder == SortOrder.Descending)
                        {
                            int temp = statusX;
                            statusX = statusY;
                            statusY = temp;
                        }

                        if (statusX - statusY != 0)
                        {
                            retval = statusX - statusY > 0 ? 1 : -1;
                        }
                        break;

                }

                return retval;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// A reminder matches when any of description, list name, location title or title matches;
        /// the title shown in the list is checked last.
        /// </summary>
        private bool IsMatch(IReminder reminder, string searchText)
        {
            if (CommonNewUtil.IsStringMatch(reminder.Description, searchText)) return true;
            if (CommonNewUtil.IsStringMatch(reminder.List, searchText)) return true;
            if (CommonNewUtil.IsStringMatch(reminder.LocationTitle, searchText)) return true;
            if (CommonNewUtil.IsStringMatch(reminder.Title, searchText)) return true;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Turns disposal of removed rows back on before the final clear, so the rows kept
                // alive during searches are released with the page.
                this.reminderListView.DisposeRemovedItem = true;
                this.reminderListView.Items.Clear();
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private fields
        private GPanel CallLogPannel;
        private IContainer components;
        private GCustomListView reminderListView;
        private GCheckBox checkboxSelect;
        private GHeader.GHeaderItem TitleColumn;
        private GHeader.GHeaderItem DateColumn;
        private GHeader.GHeaderItem ListColumn;
        private GHeader.GHeaderItem NoteColumn;
        private GHeader.GHeaderItem PriorityColumn;
        private PrivacySearchBar brSearchBar;
        private SearchEmptyTipControl searchEmptyTipControl;
        private GHeader.GHeaderItem StatusColumn;
        private GHeader.GHeaderItem LocationColumn;
        #endregion

        #region private methods

        #region designer generated code
        /// <summary>
        /// Builds the header, list, select-all box, search bar and empty-result tip, and attaches
        /// the ItemCheck, CheckedChanged and SearchingFactorChanged handlers that the methods above
        /// detach and reattach.
        /// </summary>
        private void InitializeComponent()
        {
            this.CallLogPannel = new WUL.Ctrls.GPanel();
            this.reminderListView = new WUL.Ctrls.GCustomListView();
            this.TitleColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.ListColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.StatusColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.DateColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.LocationColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.PriorityColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.NoteColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.checkboxSelect = new WUL.Ctrls.GCheckBox();
            this.brSearchBar = new PrivacySearchBar();
            this.searchEmptyTipControl = new SearchEmptyTipControl();
            this.CallLogPannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CallLogPannel
            // 
            this.CallLogPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CallLogPannel.GControls.Add(this.reminderListView);
            this.CallLogPannel.GControls.Add(this.checkboxSelect);
            this.CallLogPannel.GControls.Add(this.brSearchBar);
            this.CallLogPannel.GControls.Add(this.searchEmptyTipControl);
            this.CallLogPannel.Location = new System.Drawing.Point(0, 0);
            this.CallLogPannel.Name = "CallLogPannel";
            this.CallLogPannel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.CallLogPannel.Size = new System.Drawing.Size(860, 570);
            this.CallLogPannel.TabIndex = 3;
            // 
            // reminderListView
            // 
            this.reminderListView.BackColor = System.Drawing.Color.Transparent;
            this.reminderListView.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.reminderListView.BorderSelect = true;
            this.reminderListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reminderListView.CheckBoxes = true;
            this.reminderListView.Columns.AddRange(new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.TitleColumn,
            this.ListColumn,
            this.StatusColumn,
            this.DateColumn,
            this.LocationColumn,
            this.PriorityColumn,
            this.NoteColumn});
            this.reminderListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reminderListView.EvenLineColor = System.Drawing.Color.White;
            this.reminderListView.FixedItemSize = 60;
            this.reminderListView.FloatScrollBar = true;
            this.reminderListView.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.reminderListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(0, 180, 255);
            this.reminderListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.reminderListView.FullLastColumnWidth = true;
            this.reminderListView.GridLines = WUL.Ctrls.ListViewGridLines.Both;
            this.reminderListView.GridLinesColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.reminderListView.HeaderHeight = 33;
            this.reminderListView.HighlightBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.reminderListView.HighlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.reminderListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.reminderListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.reminderListView.HotlightBackColor = System.Drawing.Color.FromArgb(247, 250, 253);
            this.reminderListView.HotlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.reminderListView.Location = new System.Drawing.Point(20, 50);
            this.reminderListView.Margin = new System.Windows.Forms.Padding(0);
            this.reminderListView.Name = "reminderListView";
            this.reminderListView.OddLineColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.reminderListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.reminderListView.ShowZebras = true;
            this.reminderListView.Size = new System.Drawing.Size(820, 520);
            this.reminderListView.TabIndex = 4;
            this.reminderListView.TabStop = true;
            this.reminderListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.reminderListView_ColumnClick);
            this.reminderListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.reminderListView_ItemCheck);
            this.reminderListView.MouseEnter += new System.EventHandler(this.reminderListView_MouseEnter);
            this.reminderListView.MouseLeave += new System.EventHandler(this.reminderListView_MouseLeave);
            this.reminderListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.reminderListView_KeyUp);
            // 
            // TitleColumn
            // 
            this.TitleColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.TitleColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.TitleColumn.MaximumSize = new System.Drawing.Size(300, 0);
            this.TitleColumn.MinimumSize = new System.Drawing.Size(200, 0);
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.Text = "Title";
            this.TitleColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TitleColumn.Width = 200;
            // 
            // ListColumn
            // 
            this.ListColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.ListColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.ListColumn.MaximumSize = new System.Drawing.Size(180, 0);
            this.ListColumn.MinimumSize = new System.Drawing.Size(100, 0);
            this.ListColumn.Name = "ListColumn";
            this.ListColumn.Text = "List";
            this.ListColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListColumn.Width = 140;
            // 
            // StatusColumn
            // 
            this.StatusColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.StatusColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.Text = "Status";
            this.StatusColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StatusColumn.Width = 90;
            // 
            // DateColumn
            // 
            this.DateColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.DateColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.DateColumn.MaximumSize = new System.Drawing.Size(180, 0);
            this.DateColumn.MinimumSize = new System.Drawing.Size(100, 0);
            this.DateColumn.Name = "DateColumn";
            this.DateColumn.Text = "Date";
            this.DateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DateColumn.Width = 100;
            // 
            // LocationColumn
            // 
            this.LocationColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.LocationColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.LocationColumn.Name = "LocationColumn";
            this.LocationColumn.Text = "Location";
            this.LocationColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LocationColumn.Width = 80;
            // 
            // PriorityColumn
            // 
            this.PriorityColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.PriorityColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.PriorityColumn.Name = "PriorityColumn";
            this.PriorityColumn.Text = "Priority";
            this.PriorityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PriorityColumn.Width = 68;
            // 
            // NoteColumn
            // 
            this.NoteColumn.AllowResize = false;
            this.NoteColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.NoteColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.NoteColumn.MaximumSize = new System.Drawing.Size(170, 0);
            this.NoteColumn.MinimumSize = new System.Drawing.Size(140, 0);
            this.NoteColumn.Name = "NoteColumn";
            this.NoteColumn.Text = "Note";
            this.NoteColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NoteColumn.Width = 140;
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.Checked = true;
            this.checkboxSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxSelect.Location = new System.Drawing.Point(41, 60);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new System.Drawing.Size(36, 24);
            this.checkboxSelect.TabIndex = 3;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new System.EventHandler(this.ckbSelectCall_CheckedChanged);
            // 
            // brSearchBar
            // 
            this.brSearchBar.AllowFilter = false;
            this.brSearchBar.AllowSearch = true;
            this.brSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.brSearchBar.LeftSpace = 0;
            this.brSearchBar.Location = new System.Drawing.Point(20, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = false;
            this.brSearchBar.Size = new System.Drawing.Size(820, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new System.EventHandler(this.brSearchBar_SearchTextChanged);
            // 
            // searchEmptyTipControl
            // 
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new System.Drawing.Point(217, 265);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new System.Drawing.Size(427, 79);
            this.searchEmptyTipControl.TabStop = true;
            // 
            // ReminderWizardPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.GControls.Add(this.CallLogPannel);
            this.Name = "ReminderWizardPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.CallLogPannel.ResumeLayout(false);
            this.CallLogPannel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
