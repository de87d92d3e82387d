/*
 * Presents a wizard page that lists browser caches as checkable rows, with a header checkbox, a
 * search bar and column sorting. LoadData must run first, because it creates fullCacheList (every
 * row) and checkedList (the checked caches). Search rebuilds the visible rows from fullCacheList,
 * and checkedList is rebuilt to match. The header checkbox and the owner PrivacyKindListItem are
 * kept in step with each other in both directions. Each time handlers set a check state in code,
 * they first unhook the matching event handler and then rehook it, so that one change does not
 * echo back through the other handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WUL.Ctrls;
using ZALRELIN.Device;
using System.Drawing;
using ZALRELIN.Device.DataEraser;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class BrowserCacheWizardPage : GWizardPage, IBRWizardPage
    {
        private PrivacyKindListItem          owner;
        private List<IBrowserCache>          checkedList;
        private List<IBrowserCache>          cacheList;
        private List<BrowserCacheListItem>   fullCacheList;

        private IContainer                   components;
        private GPanel                       CallLogPannel;
        private GCustomListView              cacheListView;
        private GCheckBox                    checkboxSelect;
        private GHeader.GHeaderItem          TitleColumn;
        private GHeader.GHeaderItem          CreateTimeColumn;
        private PrivacySearchBar             brSearchBar;
        private SearchEmptyTipControl        searchEmptyTipControl;
        private WUL.Ctrls.GHeader.GHeaderItem FileSizeColumn;

        public BrowserCacheWizardPage(PrivacyKindListItem owner, List<IBrowserCache> cacheList)
        {
            InitializeComponent();

            // A single shared handler reacts to both size and text changes on all three columns.
            this.TitleColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.CreateTimeColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.FileSizeColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.TitleColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.CreateTimeColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.FileSizeColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            this.cacheListView.Items.Clear();        
            
            this.cacheList = cacheList;
            this.owner = owner;
            owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            // Rows removed from the view by search filtering must stay alive, because
            // fullCacheList still holds them and a later search can add them back.
            this.cacheListView.DisposeRemovedItem = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The header checkbox is moved inside the title column header and centred vertically;
            // for example, a header of height 33 with a checkbox of height 24 gives y = 9 / 2 = 4
            // under integer division.
            this.checkboxSelect.Parent = this.TitleColumn;
            this.checkboxSelect.Location = new Point(0, (TitleColumn.Height - this.checkboxSelect.Height) / 2);
            searchEmptyTipControl.Visible = false;
            this.TitleColumn.Text = MainConstant.SafariCacheName;
            this.CreateTimeColumn.Text = MainConstant.SafariCacheDate;
            this.FileSizeColumn.Text = MainConstant.SafariCacheSize;
        }

        public void LoadData()
        {
            // The handler is unhooked so that copying the owner's state into the header checkbox
            // does not write straight back to owner.CheckedByChild.
            this.checkboxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            this.checkboxSelect.Checked = owner.Checked;
            this.checkboxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);

            this.fullCacheList = new List<BrowserCacheListItem>();
            checkedList = new List<IBrowserCache>();
            this.cacheListView.BeginUpdate();
            try
            {
                foreach (IBrowserCache cache in cacheList)
                {
                    BrowserCacheListItem item = new BrowserCacheListItem(cache);
                    // When the owner is checked, every row starts checked and checkedList holds
                    // every cache; otherwise both stay empty.
                    if (owner.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(cache);
                    }

                    // Recovered caches are inserted at the front, so they come first and in
                    // reverse order. For example, A (normal), B (recovered), C (recovered) is
                    // shown as C, B, A.
                    if (((IRecoveryDataItem)cache).IsRecovered())
                    {
                        this.cacheListView.Items.Insert(0, item);
                        fullCacheList.Insert(0, item);
                    }
                    else
                    {
                        this.cacheListView.Items.Add(item);
                        fullCacheList.Add(item);
                    }
                }
            }
            finally
            {
                this.cacheListView.EndUpdate();
            }
            this.cacheListView.SelectedIndex = 0;
        }

        private void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            // A click on the header checkbox sets every visible row to the same state and then
            // reports that state to the owner.
            this.UpdateSubItemsCheckState(this.checkboxSelect.Checked);
            this.owner.CheckedByChild = this.checkboxSelect.Checked;
        }

        private void owner_CheckedChanged(object sender, EventArgs e)
        {
            // The owner's change is applied to the rows first; the header checkbox is then updated
            // with its handler unhooked, so the change does not loop back to the owner.
            this.UpdateSubItemsCheckState(owner.Checked);
            this.checkboxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            this.checkboxSelect.Checked = owner.Checked;
            this.checkboxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
        }

        private void UpdateSubItemsCheckState(bool parentCkbChecked)
        {
            // Only the rows currently in the view are changed, so rows hidden by a search keep
            // their old Checked flag and stay out of checkedList.
            checkedList.Clear();
            // ItemCheck is unhooked because checkedList is rebuilt directly here; otherwise each
            // item's change would also run the per-item handler.
            this.cacheListView.ItemCheck -= new GCustomListItemCheckEventHandler(cacheListView_ItemCheck);
            foreach (BrowserCacheListItem item in this.cacheListView.Items)
            {
                item.Checked = parentCkbChecked;
                if (item.Checked )
                {
                    checkedList.Add(item.Cache);
                }
            }
            this.cacheListView.ItemCheck += new GCustomListItemCheckEventHandler(cacheListView_ItemCheck);
        }

        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchText = brSearchBar.SearchText;
            List<BrowserCacheListItem> searchedList = new List<BrowserCacheListItem>();

            // A search text that is empty or only whitespace matches every row.
            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                searchedList.AddRange(this.fullCacheList);
            }
            else
            {
                foreach (BrowserCacheListItem item in this.fullCacheList)
                {
                    if (CommonNewUtil.IsStringMatch(item.Cache.Name, searchText))
                    { 
                        searchedList.Add(item);
                    }
                }
            }

            // checkedList is rebuilt from the rows that stay visible, so CheckedList only ever
            // reports caches the user can currently see.
            checkedList.Clear();
            this.cacheListView.BeginUpdate();
            this.cacheListView.Items.Clear();
            try
            {
                foreach (BrowserCacheListItem item in searchedList)
                {
                    // When the search bar is not set to show all data, only recovered caches are
                    // listed, even when their names match.
                    if (brSearchBar.IsShowAllData || ((IRecoveryDataItem)item.Cache).IsRecovered())
                    {
                        if (item.Checked)
                        {
                            checkedList.Add(item.Cache);
                        }
                        this.cacheListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                this.cacheListView.EndUpdate();
            }
            // The empty-result tip appears only when no rows remain, whatever the reason for that.
            searchEmptyTipControl.Visible = this.cacheListView.Items.Count == 0;
            UpdateCheckboxState();
        }

        private void cacheListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            BrowserCacheListItem bookmarkItem = e.Item as BrowserCacheListItem;

            // If the toggled row is part of the selection, the whole selection takes its new
            // state. The handler is unhooked so that setting each selected row does not fire this
            // handler again.
            if (this.cacheListView.SelectedItems.Contains(e.Item))
            {
                this.cacheListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.cacheListView_ItemCheck);
                foreach (BrowserCacheListItem item in this.cacheListView.SelectedItems)
                {
                    if (item != bookmarkItem)
                    {
                        item.Checked = bookmarkItem.Checked;
                    }

                    UpdateItemCheckState(item);
                }
                this.cacheListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.cacheListView_ItemCheck);
            }
            else
            {
                UpdateItemCheckState(bookmarkItem);
            }

            UpdateCheckboxState();
        }

        private void UpdateCheckboxState()
        {
            this.checkboxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            // With no rows, the header checkbox is cleared and both it and the owner's checkbox
            // are disabled.
            if (this.cacheListView.Items.Count == 0)
            {
                this.checkboxSelect.Checked = false;
                this.checkboxSelect.Enabled = this.owner.CheckBoxEnable = false;                   
            }
            else
            {
                this.checkboxSelect.Enabled = this.owner.CheckBoxEnable = true;
                // The header shows checked when every visible row is checked and unchecked when
                // none are. Otherwise it shows the mixed state; for example, 2 checked out of 5
                // gives Indeterminate.
                if (checkedList.Count == this.cacheListView.Items.Count)
                {
                    this.checkboxSelect.Checked = true;
                }
                else if (checkedList.Count == 0)
                {
                    this.checkboxSelect.Checked = false;
                }
                else
                {
                    this.checkboxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            this.checkboxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);

            // This runs after the handler is rehooked and passes the resulting state, including
            // Indeterminate, on to the owner.
            this.owner.CheckState = this.checkboxSelect.CheckState;
        }

        private void UpdateItemCheckState(BrowserCacheListItem item)
        {
            if (item != null && item.Cache != null)
            {
                if (item.Checked)
                {
                    // The Contains test keeps a cache from being added twice when a row is
                    // reported checked more than once.
                    if (!checkedList.Contains(item.Cache))
                    {
                        checkedList.Add(item.Cache);
                    }
                }
                else
                {
                    checkedList.Remove(item.Cache);
                }
            }
        }

        private void bookmarkListView_MouseEnter(object sender, EventArgs e)
        {
            // The vertical scroll bar shows only while the mouse is over the list; leaving the
            // list hides it again.
            this.cacheListView.ScrollBars = GScrollBars.Vertical;
        }

        private void bookmarkListView_MouseLeave(object sender, EventArgs e)
        {
            this.cacheListView.ScrollBars = GScrollBars.None;
        }

        private void bookmarkListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every visible row; it does not change any check state.
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.cacheListView.SelectAll();
            }
        }

        private void bookmarkListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Every other column's sort arrow is cleared, so that only the clicked column shows a
            // direction.
            foreach (GHeader.GHeaderItem item in this.cacheListView.Columns)
            {
                if (item.Index != e.Column)
                {
                    item.SortDirection = SortOrder.None;
                }
            }

            GHeader.GHeaderItem column = this.cacheListView.Columns[e.Column];
            // The first click on a column sorts it descending, and each later click toggles
            // between descending and ascending.
            if (column.SortDirection == SortOrder.Ascending || column.SortDirection == SortOrder.None)
            {
                column.SortDirection = SortOrder.Descending;
            }
            else
            {
                column.SortDirection = SortOrder.Ascending;
            }

            this.cacheListView.Sort(new Sorter(column.SortDirection, e.Column));
        }

        public ICollection CheckedList
        {
            get
            {
                return this.checkedList;
            }
        }

        /// <summary>
        /// Returns a new list, so callers cannot change checkedList through it.
        /// </summary>
        public ICollection TotalCheckedList
        {
            get
            {
                List<IBrowserCache> result = new List<IBrowserCache>();
                // If LoadData has not run yet but the owner is checked, the whole cache list
                // counts as checked.
                if (owner.Checked && checkedList == null)
                {
                    checkedList = this.cacheList;
                }
                if (checkedList != null)
                {
                    result.AddRange(checkedList);
                }
                return result;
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
        /// This counts only the rows currently in the view, after search filtering.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return this.cacheListView.Items.Count;
            }
        }

        private class Sorter : IComparer
        {
            private SortOrder sortOrder;
            private int index;
            public Sorter(SortOrder sortOrder, int index)
            {
                this.sortOrder = sortOrder;
                this.index = index;
            }

            #region IComparer Members

            public int Compare(object x, object y)
            {
                BrowserCacheListItem itemOne = x as BrowserCacheListItem;
                BrowserCacheListItem itemTwo = y as BrowserCacheListItem;

                IBrowserCache callLogOne = itemOne.Cache;
                IBrowserCache callLogTwo = itemTwo.Cache;

                int compareResult = 0;
                // Column 0 sorts by name with an ordinal, case-insensitive comparison, column 1 by
                // creation time and column 2 by size; any other index treats the rows as equal.
                switch (index)
                {
                    case 0:
                        compareResult = String.Compare(callLogOne.Name, callLogTwo.Name, StringComparison.OrdinalIgnoreCase);
                        break;
                    case 1:
                        compareResult = DateTime.Compare(callLogOne.CreateTime, callLogTwo.CreateTime);
                        break;
                    case 2:
                        if (callLogOne.Size == callLogTwo.Size)
                        {
                            compareResult = 0;
                        }
                        else
                        {
                            // Sizes are compared rather than subtracted, so the result is only
                            // ever -1, 0 or 1.
                            compareResult = (int)(callLogOne.Size > callLogTwo.Size ? 1 : -1);
                        }
                        break;
                }

                if
                    (sortOrder == SortOrder.Descending)
                {
                    // Negating the result flips the order for a descending sort; for example, an
                    // ascending result of -1 becomes 1.
                    compareResult = 0 - compareResult;
                }

                return compareResult;
            }
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Switching disposal back on makes Clear dispose the rows still in the view. Any
                // exception is swallowed so that base.Dispose still runs.
                this.cacheListView.DisposeRemovedItem = true;
                this.cacheListView.Items.Clear();
            }
            catch
            {
            }

            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CallLogPannel = new WUL.Ctrls.GPanel();
            this.brSearchBar = new GALTENEX.UI.iOS.PrivacyErase.PrivacySearchBar();
            this.cacheListView = new WUL.Ctrls.GCustomListView();
            this.TitleColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.CreateTimeColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.checkboxSelect = new WUL.Ctrls.GCheckBox();
            this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
            this.FileSizeColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.CallLogPannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CallLogPannel
            // 
            this.CallLogPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CallLogPannel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CallLogPannel.GControls.Add(this.brSearchBar);
            this.CallLogPannel.GControls.Add(this.cacheListView);
            this.CallLogPannel.GControls.Add(this.checkboxSelect);
            this.CallLogPannel.GControls.Add(this.searchEmptyTipControl);
            this.CallLogPannel.Location = new System.Drawing.Point(0, 0);
            this.CallLogPannel.Name = "CallLogPannel";
            this.CallLogPannel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.CallLogPannel.Size = new System.Drawing.Size(860, 570);
            this.CallLogPannel.TabIndex = 3;
            // 
            // brSearchBar
            // 
            this.brSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.brSearchBar.Location = new System.Drawing.Point(20, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = false;
            this.brSearchBar.Size = new System.Drawing.Size(820, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new System.EventHandler(this.brSearchBar_SearchTextChanged);
            // 
            // cacheListView
            // 
            this.cacheListView.BackColor = System.Drawing.Color.Transparent;
            this.cacheListView.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.cacheListView.BorderSelect = true;
            this.cacheListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cacheListView.CheckBoxes = true;
            this.cacheListView.Columns.AddRange(new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.TitleColumn,
            this.CreateTimeColumn,
            this.FileSizeColumn});
            this.cacheListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cacheListView.EvenLineColor = System.Drawing.Color.White;
            this.cacheListView.FixedItemSize = 60;
            this.cacheListView.FloatScrollBar = true;
            this.cacheListView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cacheListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.cacheListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.cacheListView.FullLastColumnWidth = true;
            this.cacheListView.GridLines = WUL.Ctrls.ListViewGridLines.Both;
            this.cacheListView.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cacheListView.HeaderHeight = 33;
            this.cacheListView.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.cacheListView.HighlightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cacheListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.cacheListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cacheListView.HotlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(250)))), ((int)(((byte)(253)))));
            this.cacheListView.HotlightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cacheListView.Location = new System.Drawing.Point(20, 50);
            this.cacheListView.Margin = new System.Windows.Forms.Padding(0);
            this.cacheListView.Name = "cacheListView";
            this.cacheListView.OddLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.cacheListView.ScrollBars = WUL.Ctrls.GScrollBars.Vertical;
            this.cacheListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.cacheListView.ShowZebras = true;
            this.cacheListView.Size = new System.Drawing.Size(820, 520);
            this.cacheListView.TabIndex = 4;
            this.cacheListView.TabStop = true;
            this.cacheListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.bookmarkListView_ColumnClick);
            this.cacheListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.cacheListView_ItemCheck);
            this.cacheListView.MouseEnter += new System.EventHandler(this.bookmarkListView_MouseEnter);
            this.cacheListView.MouseLeave += new System.EventHandler(this.bookmarkListView_MouseLeave);
            this.cacheListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.bookmarkListView_KeyUp);
            // 
            // TitleColumn
            // 
            this.TitleColumn.AllowResize = false;
            this.TitleColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.TitleColumn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.TitleColumn.MinimumSize = new System.Drawing.Size(185, 0);
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.Text = "Title";
            this.TitleColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TitleColumn.Width = 400;
            // 
            // CreateTimeColumn
            // 
            this.CreateTimeColumn.AllowResize = false;
            this.CreateTimeColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.CreateTimeColumn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.CreateTimeColumn.MinimumSize = new System.Drawing.Size(250, 0);
            this.CreateTimeColumn.Name = "CreateTimeColumn";
            this.CreateTimeColumn.Text = "Create Time";
            this.CreateTimeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CreateTimeColumn.Width = 250;
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.Checked = true;
            this.checkboxSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxSelect.Location = new System.Drawing.Point(14, 54);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new System.Drawing.Size(36, 24);
            this.checkboxSelect.Spacing = 0;
            this.checkboxSelect.TabIndex = 3;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new System.EventHandler(this.checkBoxSelect_CheckedChanged);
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
            // FileSizeColumn
            // 
            this.FileSizeColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.FileSizeColumn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.FileSizeColumn.Name = "FileSizeColumn";
            this.FileSizeColumn.Text = "File Size";
            this.FileSizeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FileSizeColumn.Width = 160;
            // 
            // BrowserCachemarkPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.GControls.Add(this.CallLogPannel);
            this.Name = "BrowserCachemarkPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.CallLogPannel.ResumeLayout(false);
            this.CallLogPannel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
