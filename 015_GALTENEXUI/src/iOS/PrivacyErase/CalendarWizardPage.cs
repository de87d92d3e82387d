/*
 * Shows calendar events as a list of rows that can be ticked, searched and sorted, and keeps the
 * ticked events in checkedList, which the wizard reads through CheckedList. The constructor stores
 * the events and subscribes to the owning PrivacyKindListItem. LoadData builds the rows and puts
 * events that IRecoveryDataItemHelper reports as recovered first. The check state moves three
 * ways: the header checkbox sets every shown row and the owner, the owner sets the rows and the
 * header checkbox, and a single row tick updates checkedList and then recalculates the header and
 * owner state. Search rebuilds the shown rows from fullCalendarList, and checkedList is rebuilt to
 * hold the checked events among the rows then shown.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using ZALRELIN.Device;
    using GALTENEX.UI;
    using GALTENEX.UI.Utils;
    using WUL.Ctrls;
    using WUL.Localization;

    [ToolboxItem(false)]
    internal class CalendarWizardPage : GWizardPage, IBRWizardPage
    {
        /// <summary>
        /// Values are column positions in the order the columns are added in InitializeComponent,
        /// because ColumnClick casts the clicked index straight to this enum.
        /// </summary>
        private enum CalendarSortColumn
        {
            Title = 0,
            Location = 1,
            StartDate = 2,
            EndDate = 3,
            Note = 4
        }

        /// <summary>
        /// The list entry this page details: its Checked state drives the rows, and it receives
        /// CheckedByChild, CheckState and CheckBoxEnable from this page.
        /// </summary>
        PrivacyKindListItem owner;
        /// <summary>
        /// Created in LoadData, so the handlers that clear or fill it rely on LoadData having run
        /// first.
        /// </summary>
        private List<ICalendarEvent> checkedList;

        public CalendarWizardPage(PrivacyKindListItem owner, List<ICalendarEvent> showingEvents)
        {
            this.InitializeComponent();
            // Size and text changes of every column header go to one shared handler.
            this.TitleColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.LocationColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.StartDateColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.EndDateColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.NoteColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.TitleColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.LocationColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.StartDateColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.EndDateColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.NoteColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);

            this.calendarListView.Items.Clear();
            this.showingEvents = showingEvents;
            this.owner = owner;
            // Ticking or unticking the owner from outside this page reaches the rows through
            // owner_CheckedChanged.
            this.owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            // 保证多选全选时list常驻内存，cpu不会偏高
            this.calendarListView.DisposeRemovedItem = false;
        }

        /// <summary>
        /// The events passed in. LoadData reads them and this class never changes them.
        /// </summary>
        private List<ICalendarEvent> showingEvents;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The select-all box sits inside the Title header and is centred vertically with
            // integer division. For example, a 33-pixel header and a 24-pixel box give y = (33 -
            // 24) / 2 = 4.
            checkboxSelect.Parent = TitleColumn;
            checkboxSelect.Location = new Point(0, (TitleColumn.Height - checkboxSelect.Height)/2);
            // Localized header texts replace the designer defaults, and the second argument is the
            // text used when no translation exists.
            this.TitleColumn.Text = ML.GetText("INF_Calendar1", "Title");
            this.LocationColumn.Text = ML.GetText("INF_Calendar2", "Location");
            this.StartDateColumn.Text = ML.GetText("INF_Calendar3", "Starts Date");
            this.EndDateColumn.Text = ML.GetText("INF_Calendar4", "Ends Date");
            this.NoteColumn.Text = ML.GetText("INF_Calendar5", "Note");

            searchEmptyTipControl.Visible = false;
        }

        public void LoadData()
        {
            //绑定之前，避免过程中被调用
            checkboxSelect.CheckedChanged -= new EventHandler(this.ckbSelectCall_CheckedChanged);
            // The handler is detached around this line so that mirroring the owner does not push
            // the same value back to the owner and every row.
            checkboxSelect.Checked = owner.Checked;
            checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);//绑定

            // Both lists are replaced here, but calendarListView.Items is not cleared in this
            // method.
            fullCalendarList = new List<CalendarListItem>();
            checkedList = new List<ICalendarEvent>();

            calendarListView.BeginUpdate();
            try
            {
                foreach (ICalendarEvent callData in showingEvents)
                {
                    CalendarListItem item = new CalendarListItem(callData);
                    // When the owner is checked, every row starts checked and its event is
                    // recorded, so checkedList matches the rows from the start.
                    if (owner.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(callData);
                    }
                    // Recovered events go to index 0 of both lists so the two orders stay the
                    // same, and recovered rows end up in reverse input order. For example, input A
                    // (recovered), B, C (recovered) gives C, A, B.
                    if (IRecoveryDataItemHelper.IsRecovered(callData))
                    {
                        calendarListView.Items.Insert(0, item);
                        fullCalendarList.Insert(0, item);
                    }
                    else
                    {
                        calendarListView.Items.Add(item);
                        fullCalendarList.Add(item);
                    }

                }
            }
            finally
            {
                calendarListView.EndUpdate();
            }
            calendarListView.SelectedIndex = 0;
        }

        /// <summary>
        /// Every row LoadData built, in display order. Rows hidden by a search keep their objects
        /// and Checked state here and come back unchanged.
        /// </summary>
        private List<CalendarListItem> fullCalendarList;

        void ckbSelectCall_CheckedChanged(object sender, EventArgs e)
        {
            // Only the rows currently shown are changed, and the owner is then told through
            // CheckedByChild.
            UpdateSubItemsCheckState(checkboxSelect.Checked);
            owner.CheckedByChild = checkboxSelect.Checked;
        }

        void owner_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemsCheckState(owner.Checked);
            //绑定之前，避免过程中被调用
            checkboxSelect.CheckedChanged -= new EventHandler(this.ckbSelectCall_CheckedChanged);
            checkboxSelect.Checked = owner.Checked;
            checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);//绑定
        }

        /// <summary>
        /// Rebuilds checkedList from scratch. ItemCheck is detached so that setting each row does
        /// not also run the per-row handler and header recalculation once per row.
        /// </summary>
        void UpdateSubItemsCheckState(bool parentCkbChecked)
        {
            checkedList.Clear();
            this.calendarListView.ItemCheck -= CalendarListView_ItemCheck;
            foreach (CalendarListItem subItem in this.calendarListView.Items)
            {
                subItem.Checked = parentCkbChecked;

                if (subItem.Checked)
                {
                    checkedList.Add(subItem.CalendarEvent);
                }
            }
            this.calendarListView.ItemCheck += CalendarListView_ItemCheck;
        }



        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string factor = this.brSearchBar.SearchText;
            List<CalendarListItem> searchingList = new List<CalendarListItem>();
            // Blank or whitespace-only text shows every row. Otherwise a row matches on title,
            // place or notes, and the else-if chain adds each row at most once.
            if (string.IsNullOrEmpty(factor.Trim()))
            {
                searchingList.AddRange(fullCalendarList);
            }
            else
            {
                foreach (CalendarListItem item in fullCalendarList)
                {
                    if (CommonNewUtil.IsStringMatch(item.CalendarEvent.Title, factor))
                        searchingList.Add(item);
                    else if (CommonNewUtil.IsStringMatch(item.CalendarEvent.Place, factor))
                        searchingList.Add(item);
                    else if (CommonNewUtil.IsStringMatch(item.CalendarEvent.Notes, factor))
                        searchingList.Add(item);
                }
            }
            // checkedList is rebuilt from only the rows that end up shown, so ticked rows hidden
            // by the search no longer count as checked.
            checkedList.Clear();
            calendarListView.BeginUpdate();
            this.calendarListView.Items.Clear();

            try
            {
                foreach (CalendarListItem searchItem in searchingList)
                {
                    //是否过滤显示数据库中已经恢复过的记录。
                    if (this.brSearchBar.AllowFilter == false
                        || this.brSearchBar.IsShowAllData
                        || IRecoveryDataItemHelper.IsRecovered(searchItem.CalendarEvent))
                    {
                        if (searchItem.Checked)
                            checkedList.Add(searchItem.CalendarEvent);
                        this.calendarListView.Items.Add(searchItem);
                    }
                }
            }
            finally
            {
                calendarListView.EndUpdate();
            }
            // The empty-result tip is shown when the search and filter leave no rows.
            searchEmptyTipControl.Visible = this.calendarListView.Items.Count == 0;
            UpdateCheckboxState();
        }

        /// <summary>
        /// Handles a tick on one row and keeps checkedList and the header state in step with it.
        /// </summary>
        private void CalendarListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            CalendarListItem item = e.Item as CalendarListItem;
            // Ticking a row that is part of the selection applies the same state to every selected
            // row. Setting Checked on the others raises ItemCheck again, so this handler is detached
            // while they are set and each one is recorded here.
            if (this.calendarListView.SelectedItems.Contains(e.Item))
            {
                this.calendarListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.CalendarListView_ItemCheck);
                foreach (CalendarListItem curItem in this.calendarListView.SelectedItems)
                {
                    if (curItem != item)
                        curItem.Checked = item.Checked;
                    UpdateItemCheckState(curItem);
                }
                this.calendarListView.ItemCheck += new GCustomListItemCheckEventHandler(this.CalendarListView_ItemCheck);
            }
            else
                UpdateItemCheckState(item);
            // Runs after each tick so that the header box and the owner match the new count.
            this.UpdateCheckboxState();
        }

        /// <summary>
        /// Sets the header state from counts. With 5 rows, 5 checked gives Checked, 0 gives
        /// unchecked and 2 gives Indeterminate. The handler is detached so that setting the state
        /// does not check or uncheck every row through ckbSelectCall_CheckedChanged.
        /// </summary>
        private void UpdateCheckboxState()
        {
            checkboxSelect.CheckedChanged -= new EventHandler(this.ckbSelectCall_CheckedChanged);

            if (this.calendarListView.Items.Count == 0)
            {
                this.checkboxSelect.Checked = false;
                // With no rows shown, both the header box and the owner's checkbox are disabled as
                // well as unchecked.
                this.checkboxSelect.Enabled = this.owner.CheckBoxEnable = false;
            }
            else
            {
                this.checkboxSelect.Enabled = this.owner.CheckBoxEnable = true;
                if (checkedList.Count == this.calendarListView.Items.Count)
                    this.checkboxSelect.Checked = true;
                else if (checkedList.Count == 0)
                    this.checkboxSelect.Checked = false;
                else
                    this.checkboxSelect.CheckState = CheckState.Indeterminate;
            }

            checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);//绑定 
            // The owner gets the final state, including Indeterminate when only some rows are
            // checked.
            owner.CheckState = this.checkboxSelect.CheckState;
        }

        /// <summary>
        /// Adds the event to checkedList or removes it. A null item or event is ignored, which
        /// happens when e.Item is not a CalendarListItem.
        /// </summary>
        void UpdateItemCheckState(CalendarListItem item)
        {
            if (item != null && item.CalendarEvent != null)
                if (item.Checked)
                {
                    // The Contains check stops duplicates, because the selection loop also visits
                    // the ticked row and a row may already be recorded.
                    if (!checkedList.Contains(item.CalendarEvent))
                    {
                        checkedList.Add(item.CalendarEvent);
                    }
                }
                else
                {
                    checkedList.Remove(item.CalendarEvent);
                }
        }

        private void CalendarListView_MouseEnter(object sender, EventArgs e)
        {
            // Scroll bars appear only while the pointer is over the list, and the leave handler
            // hides them again.
            this.calendarListView.ScrollBars = GScrollBars.Both;
        }

        private void CalendarListView_MouseLeave(object sender, EventArgs e)
        {
            this.calendarListView.ScrollBars = GScrollBars.None;
        }
        
        private void CalendarListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all rows but does not tick them.
            if (e.Control && e.KeyCode == Keys.A)
                this.calendarListView.SelectAll();
        }

        private void CalendarListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Only one column shows a sort arrow at a time, so every other column is reset to
            // None.
            foreach (GHeader.GHeaderItem gc in this.calendarListView.Columns)
            {
                if (gc.Index != e.Column)
                {
                    gc.SortDirection = SortOrder.None;
                }
            }
            GHeader.GHeaderItem c = this.calendarListView.Columns[e.Column];

            // The first click on a column, from None, sorts descending, and each later click
            // toggles the order. So clicks go Descending, Ascending, Descending.
            if (c.SortDirection == SortOrder.Ascending || c.SortDirection == System.Windows.Forms.SortOrder.None)
            {
                c.SortDirection = SortOrder.Descending;
            }
            else
            {
                c.SortDirection = SortOrder.Ascending;
            }
            this.calendarListView.Sort(new Sorter(c.SortDirection, (CalendarSortColumn)e.Column));
        }
        

#region sort
        /// <summary>
        /// Compares two CalendarListItem rows on one column in the given direction for
        /// calendarListView.Sort.
        /// </summary>
        private class Sorter : IComparer
        {
            private SortOrder sortOrder;

            private CalendarSortColumn column;

            public Sorter(SortOrder sortOrder, CalendarSortColumn column)
            {
                this.sortOrder = sortOrder;
                this.column = column;
            }

            /// <summary>
            /// Returns only -1, 0 or 1. For the descending order the operands are swapped instead
            /// of the result being negated.
            /// </summary>
            public int Compare(object x, object y)
            {
                CalendarListItem item1 = x as CalendarListItem;
                CalendarListItem item2 = y as CalendarListItem;

                ICalendarEvent Event1 = item1.CalendarEvent;
                ICalendarEvent Event2 = item2.CalendarEvent;
                string str1 = string.Empty;
                string str2 = string.Empty;

                Int64 time1 = 0;
                Int64 time2 = 0;

                int result = 0;

                switch (this.column)
                {
                    case CalendarSortColumn.Title:
                    case CalendarSortColumn.Location:
                    case CalendarSortColumn.Note:
                        {
                            if (column == CalendarSortColumn.Title)
                            {
                                str1 = Event1.Title;
                                str2 = Event2.Title;
                            }
                            else if (column == CalendarSortColumn.Location)
                            {
                                str1 = Event1.Place;
                                str2 = Event2.Place;
                            }
                            else if (column == CalendarSortColumn.Note)
                            {
                                // The Note column sorts by Description, while search matches on
                                // Notes.
                                str1 = Event1.Description;
                                str2 = Event2.Description;
                            }

                            if (this.sortOrder == SortOrder.Descending)
                            {
                                string tmpstr = str1;
                                str1 = str2;
                                str2 = tmpstr;
                            }

                            // Text columns compare ordinally and ignore case, so "apple" and
                            // "APPLE" count as equal and keep result at 0.
                            int cmp = string.Compare(str1, str2,StringComparison.OrdinalIgnoreCase);
                            if (cmp != 0)
                            {
                                result = (cmp > 0 ? 1 : -1);
                            }
                        }
                        break;
                    case CalendarSortColumn.StartDate:
                    case CalendarSortColumn.EndDate:
                        {
                            if (column == CalendarSortColumn.StartDate)
                            {
                                // Dates compare by Ticks. For example, ticks 100 against 200
                                // ascending gives 100 - 200 < 0 and returns -1, and descending
                                // swaps them and returns 1.
                                time1 = Event1.StartTime.Ticks;
                                time2 = Event2.StartTime.Ticks;
                            }
                            else
                            {
                                time1 = Event1.EndTime.Ticks;
                                time2 = Event2.EndTime.Ticks;
                            }

                            if (this.sortOrder == SortOrder.Descending)
                            {
                                Int64 tmptime = time1;
                                time1 = time2;
                                time2 = tmptime;
                            }

                            if (time1 - time2 != 0)
                            {
                                result = time1 - time2 > 0 ? 1 : -1;
                            }
                        }
                        break;
                }

                return result;
            }
        }
#endregion

        #region IBRWizardPage 成员

        /// <summary>
        /// Returns the live list rather than a copy, so later ticks and searches change what the
        /// caller holds.
        /// </summary>
        public System.Collections.ICollection CheckedList
        {
            get { return this.checkedList; }
        }

        public GWizardPage Page
        {
            get { return this; }
        }

        /// <summary>
        /// Counts only the rows shown, so after a search or filter this is the filtered count, not
        /// the count of events loaded.
        /// </summary>
        public int TotalCount
        {
            get { return this.calendarListView.Items.Count; }
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            try
            {
                // DisposeRemovedItem is switched back on before clearing so the rows are released
                // now. The constructor keeps removed rows alive while the page is in use so that
                // searches can re-add them.
                this.calendarListView.DisposeRemovedItem = true;
                this.calendarListView.Items.Clear();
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

        private System.ComponentModel.IContainer components;
        private GPanel CallLogPannel;
        private GCustomListView calendarListView;
        private GCheckBox checkboxSelect;
        private GHeader.GHeaderItem TitleColumn;
        private GHeader.GHeaderItem LocationColumn;
        private GHeader.GHeaderItem StartDateColumn;
        private GHeader.GHeaderItem EndDateColumn;
        private GHeader.GHeaderItem NoteColumn;
        private PrivacySearchBar brSearchBar;
        private SearchEmptyTipControl searchEmptyTipControl;

        /// <summary>
        /// Builds the controls and wires their events. The order of the columns in AddRange must
        /// match the CalendarSortColumn values used by the sorter.
        /// </summary>
        private void InitializeComponent()
        {
            this.CallLogPannel = new GPanel();
            this.calendarListView = new GCustomListView();
            this.TitleColumn = new GHeader.GHeaderItem();
            this.LocationColumn = new GHeader.GHeaderItem();
            this.StartDateColumn = new GHeader.GHeaderItem();
            this.EndDateColumn = new GHeader.GHeaderItem();
            this.NoteColumn = new GHeader.GHeaderItem();
            this.checkboxSelect = new GCheckBox();
            this.brSearchBar = new PrivacySearchBar();
            this.searchEmptyTipControl = new SearchEmptyTipControl();
            this.CallLogPannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CallLogPannel
            // 
            this.CallLogPannel.Dock = DockStyle.Fill;
            this.CallLogPannel.GControls.Add(this.calendarListView);
            this.CallLogPannel.GControls.Add(this.checkboxSelect);
            this.CallLogPannel.GControls.Add(this.brSearchBar);
            this.CallLogPannel.GControls.Add(this.searchEmptyTipControl);
            this.CallLogPannel.Location = new Point(0, 0);
            this.CallLogPannel.Name = "CallLogPannel";
            this.CallLogPannel.Padding = new Padding(20, 0, 20, 0);
            this.CallLogPannel.Size = new Size(860, 570);
            this.CallLogPannel.TabIndex = 3;
            // 
            // calendarListView
            // 
            this.calendarListView.BackColor = Color.Transparent;
            this.calendarListView.BorderColor = Color.FromArgb(231, 231, 231);
            this.calendarListView.BorderSelect = true;
            this.calendarListView.BorderStyle = BorderStyle.FixedSingle;
            this.calendarListView.CheckBoxes = true;
            this.calendarListView.Columns.AddRange(new GHeader.GHeaderItem[] {
                this.TitleColumn,
                this.LocationColumn,
                this.StartDateColumn,
                this.EndDateColumn,
                this.NoteColumn});
            this.calendarListView.Dock = DockStyle.Fill;
            this.calendarListView.EvenLineColor = Color.White;
            this.calendarListView.FixedItemSize = 60;
            this.calendarListView.FloatScrollBar = true;
            this.calendarListView.ForeColor = Color.FromArgb(77, 77, 77);
            this.calendarListView.FrameSelectionBorderColor = Color.FromArgb(0, 180, 255);
            this.calendarListView.FrameSelectionFillColor = Color.FromArgb(20, 0, 180, 255);
            this.calendarListView.FullLastColumnWidth = true;
            this.calendarListView.GridLines = ListViewGridLines.Both;
            this.calendarListView.GridLinesColor = Color.FromArgb(224, 224, 224);
            this.calendarListView.HeaderHeight = 33;
            this.calendarListView.HighlightBackColor = Color.FromArgb(20, 0, 180, 255);
            this.calendarListView.HighlightForeColor = Color.FromArgb(77, 77, 77);
            this.calendarListView.HighlightNoFocusBackColor = Color.FromArgb(20, 0, 180, 255);
            this.calendarListView.HighlightNoFocusForeColor = Color.FromArgb(77, 77, 77);
            this.calendarListView.HotlightBackColor = Color.FromArgb(247, 250, 253);
            this.calendarListView.HotlightForeColor = Color.FromArgb(77, 77, 77);
            this.calendarListView.Location = new Point(20, 50);
            this.calendarListView.Margin = new Padding(0);
            this.calendarListView.Name = "calendarListView";
            this.calendarListView.OddLineColor = Color.FromArgb(250, 250, 250);
            this.calendarListView.SelectionMode = SelectionMode.MultiExtended;
            this.calendarListView.ShowZebras = true;
            this.calendarListView.Size = new Size(820, 520);
            this.calendarListView.TabIndex = 4;
            this.calendarListView.TabStop = true;
            this.calendarListView.ColumnClick += new ColumnClickEventHandler(this.CalendarListView_ColumnClick);
            this.calendarListView.ItemCheck += new GCustomListItemCheckEventHandler(this.CalendarListView_ItemCheck);
            this.calendarListView.MouseEnter += new EventHandler(this.CalendarListView_MouseEnter);
            this.calendarListView.MouseLeave += new EventHandler(this.CalendarListView_MouseLeave);
            this.calendarListView.KeyUp += new KeyEventHandler(this.CalendarListView_KeyUp);
            // 
            // TitleColumn
            // 
            this.TitleColumn.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.TitleColumn.ForeColor = Color.FromArgb(102, 102, 102);
            this.TitleColumn.MaximumSize = new Size(300, 0);
            this.TitleColumn.MinimumSize = new Size(200, 0);
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.Text = "Title";
            this.TitleColumn.TextAlign = HorizontalAlignment.Center;
            this.TitleColumn.Width = 248;
            // 
            // LocationColumn
            // 
            this.LocationColumn.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.LocationColumn.ForeColor = Color.FromArgb(102, 102, 102);
            this.LocationColumn.MaximumSize = new Size(200, 0);
            this.LocationColumn.MinimumSize = new Size(100, 0);
            this.LocationColumn.Name = "LocationColumn";
            this.LocationColumn.Text = "Location";
            this.LocationColumn.TextAlign = HorizontalAlignment.Center;
            this.LocationColumn.Width = 120;
            // 
            // StartDateColumn
            // 
            this.StartDateColumn.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.StartDateColumn.ForeColor = Color.FromArgb(102, 102, 102);
            this.StartDateColumn.MaximumSize = new Size(180, 0);
            this.StartDateColumn.MinimumSize = new Size(100, 0);
            this.StartDateColumn.Name = "StartDateColumn";
            this.StartDateColumn.Text = "Start Date";
            this.StartDateColumn.TextAlign = HorizontalAlignment.Center;
            this.StartDateColumn.Width = 140;
            // 
            // EndDateColumn
            // 
            this.EndDateColumn.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.EndDateColumn.ForeColor = Color.FromArgb(102, 102, 102);
            this.EndDateColumn.MaximumSize = new Size(180, 0);
            this.EndDateColumn.MinimumSize = new Size(100, 0);
            this.EndDateColumn.Name = "EndDateColumn";
            this.EndDateColumn.Text = "End Date";
            this.EndDateColumn.TextAlign = HorizontalAlignment.Center;
            this.EndDateColumn.Width = 140;
            // 
            // NoteColumn
            // 
            this.NoteColumn.AllowResize = false;
            this.NoteColumn.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
            this.NoteColumn.ForeColor = Color.FromArgb(102, 102, 102);
            this.NoteColumn.MaximumSize = new Size(170, 0);
            this.NoteColumn.MinimumSize = new Size(160, 0);
            this.NoteColumn.Name = "NoteColumn";
            this.NoteColumn.Text = "Note";
            this.NoteColumn.TextAlign = HorizontalAlignment.Center;
            this.NoteColumn.Width = 165;
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.Checked = true;
            this.checkboxSelect.CheckState = CheckState.Checked;
            this.checkboxSelect.ContentLayout = ContentAlignment.MiddleCenter;
            this.checkboxSelect.Location = new Point(20, 57);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new Size(36, 24);
            this.checkboxSelect.TabIndex = 3;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
            // 
            // brSearchBar
            // 
            this.brSearchBar.AllowFilter = true;
            this.brSearchBar.AllowSearch = true;
            this.brSearchBar.Dock = DockStyle.Top;
            this.brSearchBar.LeftSpace = 0;
            this.brSearchBar.Location = new Point(20, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = false;
            this.brSearchBar.Size = new Size(820, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new EventHandler(this.brSearchBar_SearchTextChanged);
            // 
            // searchEmptyTipControl
            // 
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new Point(217, 265);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new Size(427, 79);
            this.searchEmptyTipControl.TabStop = true;
            // 
            // CalendarWizardPage
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.GControls.Add(this.CallLogPannel);
            this.Name = "CalendarWizardPage";
            this.Size = new Size(860, 570);
            this.CallLogPannel.ResumeLayout(false);
            this.CallLogPannel.PerformLayout();
            this.ResumeLayout(false);
        }

    }

}
