/*
 * Lists browser-history entries as checkable rows, with a search filter, column sorting and a
 * header checkbox kept in step with an owner item. LoadData builds one row per entry into
 * fullMarkList, and searches copy the matching rows from it back into the list view. checkedList
 * holds the entries of the checked rows currently shown and is what CheckedList exposes. Check
 * changes flow between the header box, the rows and the owner. Handlers are detached while a state
 * is set from code, so a change is not echoed back. LoadData must run before any search or check
 * event, because it creates both lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using ZALRELIN.Device;
using WUL.Localization;
using WUL.Ctrls.GHeader;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	[ToolboxItem(false)]
	class BrowseHistoryWizardPage : GWizardPage, IBRWizardPage
	{
		/// <summary>
		/// Parent item whose check state is mirrored both ways with the header checkbox.
		/// </summary>
		private PrivacyKindListItem owner;
		/// <summary>
		/// Entries of the checked rows among those currently in the view. It is rebuilt on each
		/// filter pass and is null until LoadData runs.
		/// </summary>
		private List<IBrowserHistory> checkedList;
		private List<IBrowserHistory> browserHistoryList;
		/// <summary>
		/// Every row built by LoadData, with recovered entries first. Searches filter from this
		/// list, not from the view.
		/// </summary>
		private List<BrowseHistoryListItem> fullMarkList;
		private System.ComponentModel.IContainer components;
		GPanel CallLogPannel;
		GCustomListView browserHistoryListView;
		GCheckBox checkboxSelect;
		GHeaderItem TitleColumn;
		GHeaderItem UrlColumn;
		PrivacySearchBar brSearchBar;
		SearchEmptyTipControl searchEmptyTipControl;

		public BrowseHistoryWizardPage(PrivacyKindListItem owner, List<IBrowserHistory> browserHistoryList)
		{
			InitializeComponent();

            TitleColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            UrlColumn.SizeChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            TitleColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);
            UrlColumn.TextChanged += new EventHandler(CommonNewUtil.OnColumnItemSizeChanged);

			this.browserHistoryListView.Items.Clear();
			this.browserHistoryList = browserHistoryList;
			this.owner = owner;
			owner.CheckedChanged += new EventHandler(owner_CheckedChanged);

			// Rows removed from the view by a search stay in fullMarkList and can be shown again,
			// so the view must not dispose them on removal. Dispose turns this back on.
			browserHistoryListView.DisposeRemovedItem = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			checkboxSelect.Parent = TitleColumn;
			// Centres the header checkbox vertically in the title header using integer division:
			// header height minus box height, halved.
			checkboxSelect.Location = new Point(0, (TitleColumn.Height - checkboxSelect.Height) / 2);

            searchEmptyTipControl.Visible = false;

            TitleColumn.Text = ML.GetText("INF_Calendar1", "Title");
            UrlColumn.Text = ML.GetText("INF_SafariBookMarkUrl", "URL");
		}

        public void LoadData()
        {
            // Detaching the handler while copying the owner's state stops
            // checkBoxSelect_CheckedChanged from pushing the same value back to the owner and
            // re-setting every row.
            checkboxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
            checkboxSelect.Checked = owner.Checked;
            checkboxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);

            fullMarkList = new List<BrowseHistoryListItem>();
            checkedList = new List<IBrowserHistory>();
            browserHistoryListView.BeginUpdate();

            try
            {
                foreach (IBrowserHistory ah in browserHistoryList)
                {
                    BrowseHistoryListItem item = new BrowseHistoryListItem(ah);
                    // New rows start checked only when the owner is checked. Otherwise checkedList
                    // stays empty.
                    if (owner.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(ah);
                    }
                    // Recovered entries are inserted at the front of both lists, so they come
                    // first in reverse input order. For example, input A, R1, B, R2, where R marks
                    // recovered, gives R2, R1, A, B.
                    if (ah.IsRecovered())
                    {
                        browserHistoryListView.Items.Insert(0, item);
                        fullMarkList.Insert(0, item);
                    }
                    else
                    {
                        browserHistoryListView.Items.Add(item);
                        fullMarkList.Add(item);
                    }
                }
            }
            finally
            {
                // The view leaves batch-update mode even if building a row throws.
                browserHistoryListView.EndUpdate();
            }

            browserHistoryListView.SelectedIndex = 0;
        }

		void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
		{
			// A user toggle of the header box sets every visible row and reports the new value to
			// the owner.
			UpdateSubItemsCheckState(checkboxSelect.Checked);
			owner.CheckedByChild = checkboxSelect.Checked;
		}

		void owner_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSubItemsCheckState(owner.Checked);
			checkboxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
			checkboxSelect.Checked = owner.Checked;
			checkboxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
		}

		void UpdateSubItemsCheckState(bool parentCkbChecked)
		{
			// checkedList is rebuilt from visible rows only. ItemCheck is detached so the per-row
			// handler does not run for each row set here.
			checkedList.Clear();
			browserHistoryListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
			foreach (BrowseHistoryListItem item in browserHistoryListView.Items)
			{
				item.Checked = parentCkbChecked;
				if (item.Checked) checkedList.Add(item.BrowserHistory);
			}
			browserHistoryListView.ItemCheck += new GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
		}

		private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
		{
			string searchString = brSearchBar.SearchText;

            List<BrowseHistoryListItem> tempList = new List<BrowseHistoryListItem>();

            // A blank or whitespace-only search restores all rows. Otherwise a row is kept when
            // either its title or its URL matches.
            if (string.IsNullOrEmpty(searchString.Trim()))
            {
                tempList.AddRange(fullMarkList);
            }
            else
            {
                foreach (var v in fullMarkList)
                {
                    if (CommonNewUtil.IsStringMatch(v.BrowserHistory.Title, searchString))
                    {
                        tempList.Add(v);
                    }
                    else if (CommonNewUtil.IsStringMatch(v.BrowserHistory.Url, searchString))
                    {
                        tempList.Add(v);
                    }
                }
            }

            checkedList.Clear();
            browserHistoryListView.BeginUpdate();
            browserHistoryListView.Items.Clear();

            try
            {
                foreach (var item in tempList)
                {
                    // Only recovered entries are shown unless IsShowAllData is set. A checked row
                    // hidden by the filter keeps its Checked flag but leaves checkedList, so it
                    // reappears checked when it matches again.
                    if (brSearchBar.IsShowAllData || item.BrowserHistory.IsRecovered())
                    {
                        if (item.Checked)
                        {
                            checkedList.Add(item.BrowserHistory);
                        }

                        browserHistoryListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                browserHistoryListView.EndUpdate();
            }

            // The empty-result tip appears whenever the filter leaves no rows.
            searchEmptyTipControl.Visible = browserHistoryListView.Items.Count == 0;
            UpdateCheckboxState();
		}

		private void bookmarkListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
		{
			BrowseHistoryListItem item = e.Item as BrowseHistoryListItem;
			// If the toggled row is part of the selection, its new state is copied to every
			// selected row. The handler is detached so each copy does not re-enter this method.
			if (browserHistoryListView.SelectedItems.Contains(e.Item))
			{
				this.browserHistoryListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
				foreach (BrowseHistoryListItem selectedItem in browserHistoryListView.SelectedItems)
				{
					if (selectedItem != item)
					{
						selectedItem.Checked = item.Checked;
					}
					UpdateItemCheckState(selectedItem);
				}
				this.browserHistoryListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
			}
			else
			{
				UpdateItemCheckState(item);
			}
			UpdateCheckboxState();
		}

		/// <summary>
		/// The header box is derived from counts: all visible rows checked gives Checked, none
		/// gives unchecked, and some gives Indeterminate. For example, 10 rows with 3 checked gives
		/// Indeterminate. With no rows, both this box and the owner's box are unchecked and
		/// disabled. The owner always receives the final CheckState.
		/// </summary>
		private void UpdateCheckboxState()
		{
			checkboxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
			if (browserHistoryListView.Items.Count == 0)
			{
                checkboxSelect.Checked = false;
				owner.CheckBoxEnable = checkboxSelect.Enabled = false;
			}
			else
			{
				checkboxSelect.Enabled = owner.CheckBoxEnable = true;
				if (checkedList.Count == browserHistoryListView.Items.Count)
				{
					checkboxSelect.Checked = true;
				}
				else if (checkedList.Count == 0)
				{
					checkboxSelect.Checked = false;
				}
				else
				{
					checkboxSelect.CheckState = CheckState.Indeterminate;
				}
			}
			checkboxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
			owner.CheckState = checkboxSelect.CheckState;
		}

		private void UpdateItemCheckState(BrowseHistoryListItem item)
		{
			// A null item, such as a row that is not a BrowseHistoryListItem, is ignored. A
			// checked entry is added only when absent, so duplicates are avoided.
			if (item != null && item.BrowserHistory != null)
			{
				if (item.Checked)
				{
					if (!checkedList.Contains(item.BrowserHistory))
					{
						checkedList.Add(item.BrowserHistory);
						return;
					}
				}
				else
				{
					checkedList.Remove(item.BrowserHistory);
				}
			}
		}

        private void bookmarkListView_MouseEnter(object sender, EventArgs e)
        {
            // The vertical scrollbar is shown only while the pointer is over the list.
            browserHistoryListView.ScrollBars = GScrollBars.Vertical;
        }

        private void bookmarkListView_MouseLeave(object sender, EventArgs e)
        {
            browserHistoryListView.ScrollBars = GScrollBars.None;
        }

		private void bookmarkListView_KeyUp(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects every row.
			if (e.Control && e.KeyCode == Keys.A)
			{
				this.browserHistoryListView.SelectAll();
			}
		}

		private void bookmarkListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Only the clicked column keeps a sort arrow.
			foreach (GHeaderItem column in browserHistoryListView.Columns)
			{
				if (column.Index != e.Column)
				{
					column.SortDirection = SortOrder.None;
				}
			}
			GHeaderItem sortColumn = browserHistoryListView.Columns[e.Column];
			// The first click on a column sorts Descending, and later clicks alternate. Column 0
			// sorts by title and any other column by URL.
			if (sortColumn.SortDirection == SortOrder.Ascending || sortColumn.SortDirection == SortOrder.None)
			{
				sortColumn.SortDirection = SortOrder.Descending;
			}
			else
			{
				sortColumn.SortDirection = SortOrder.Ascending;
			}
			browserHistoryListView.Sort(new Sorter(sortColumn.SortDirection, e.Column == 0));
		}

        #region IBRWizardPage Members

        /// <summary>
        /// Counts only the checked entries that are currently visible.
        /// </summary>
        public ICollection CheckedList
        {
            get { return checkedList; }
        }

        public GWizardPage Page
        {
            get { return this; }
        }

        public int TotalCount
        {
            // Counts the visible rows, so the value drops after a search filter.
            get { return browserHistoryListView.Items.Count; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
			try
			{
				// Re-enabling disposal before clearing lets the view dispose the rows it holds.
				// Exceptions are swallowed so that components and the base class are still
				// disposed.
				browserHistoryListView.DisposeRemovedItem = true;
				browserHistoryListView.Items.Clear();
			}
			catch {}

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.CallLogPannel = new WUL.Ctrls.GPanel();
            this.brSearchBar = new PrivacySearchBar();
			this.browserHistoryListView = new WUL.Ctrls.GCustomListView();
			this.TitleColumn = new WUL.Ctrls.GHeader.GHeaderItem();
			this.UrlColumn = new WUL.Ctrls.GHeader.GHeaderItem();
			this.checkboxSelect = new WUL.Ctrls.GCheckBox();
            this.searchEmptyTipControl = new SearchEmptyTipControl();
			this.CallLogPannel.SuspendLayout();
			this.SuspendLayout();
			// 
			// CallLogPannel
			// 
			this.CallLogPannel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CallLogPannel.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.CallLogPannel.GControls.Add(this.brSearchBar);
			this.CallLogPannel.GControls.Add(browserHistoryListView);
			this.CallLogPannel.GControls.Add(checkboxSelect);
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
			// browserHistoryListView
			// 
			this.browserHistoryListView.BackColor = System.Drawing.Color.Transparent;
			this.browserHistoryListView.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
			this.browserHistoryListView.BorderSelect = true;
			this.browserHistoryListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.browserHistoryListView.CheckBoxes = true;
			this.browserHistoryListView.Columns.AddRange(new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.TitleColumn,
            this.UrlColumn});
			this.browserHistoryListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browserHistoryListView.EvenLineColor = System.Drawing.Color.White;
			this.browserHistoryListView.FixedItemSize = 60;
			this.browserHistoryListView.FloatScrollBar = true;
			this.browserHistoryListView.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.browserHistoryListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(0, 180, 255);
			this.browserHistoryListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
			this.browserHistoryListView.FullLastColumnWidth = true;
			this.browserHistoryListView.GridLines = WUL.Ctrls.ListViewGridLines.Horizontal;
			this.browserHistoryListView.GridLinesColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.browserHistoryListView.HeaderHeight = 33;
			this.browserHistoryListView.HighlightBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
			this.browserHistoryListView.HighlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.browserHistoryListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
			this.browserHistoryListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.browserHistoryListView.HotlightBackColor = System.Drawing.Color.FromArgb(247, 250, 253);
			this.browserHistoryListView.HotlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.browserHistoryListView.Location = new System.Drawing.Point(20, 50);
			this.browserHistoryListView.Margin = new System.Windows.Forms.Padding(0);
			this.browserHistoryListView.Name = "bookmarkListView";
			this.browserHistoryListView.OddLineColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.browserHistoryListView.ScrollBars = WUL.Ctrls.GScrollBars.Vertical;
			this.browserHistoryListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.browserHistoryListView.ShowZebras = true;
			this.browserHistoryListView.Size = new System.Drawing.Size(820, 520);
			this.browserHistoryListView.TabIndex = 4;
			this.browserHistoryListView.TabStop = true;
			this.browserHistoryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.bookmarkListView_ColumnClick);
			this.browserHistoryListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
            this.browserHistoryListView.MouseEnter += new System.EventHandler(this.bookmarkListView_MouseEnter);
			this.browserHistoryListView.MouseLeave += new System.EventHandler(this.bookmarkListView_MouseLeave);
            this.browserHistoryListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.bookmarkListView_KeyUp);
			// 
			// TitleColumn
			// 
			this.TitleColumn.AllowResize = false;
			this.TitleColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
			this.TitleColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.TitleColumn.MinimumSize = new System.Drawing.Size(185, 0);
			this.TitleColumn.Name = "TitleColumn";
			this.TitleColumn.Text = "Title";
			this.TitleColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TitleColumn.Width = 305;
			// 
			// UrlColumn
			// 
			this.UrlColumn.AllowResize = false;
			this.UrlColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
			this.UrlColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.UrlColumn.MinimumSize = new System.Drawing.Size(480, 0);
			this.UrlColumn.Name = "UrlColumn";
			this.UrlColumn.Text = "Url";
			this.UrlColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UrlColumn.Width = 510;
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
			// BRBookmarkPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.GControls.Add(this.CallLogPannel);
			this.Name = "BRBookmarkPage";
			this.Size = new System.Drawing.Size(860, 570);
			this.CallLogPannel.ResumeLayout(false);
			this.CallLogPannel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Orders rows by entry title or URL using a case-insensitive ordinal comparison.
		/// Descending order is made by swapping the operands before comparing.
		/// </summary>
		private class Sorter : IComparer
		{
			private SortOrder sortOrder;
			private bool isBookmarkTitle;

			public Sorter(SortOrder sortOrder, bool isBookmarkTitle)
			{
				this.sortOrder = sortOrder;
				this.isBookmarkTitle = isBookmarkTitle;
			}

			public int Compare(object x, object y)
			{
				BrowseHistoryListItem lvx = x as BrowseHistoryListItem;
				BrowseHistoryListItem lvy = y as BrowseHistoryListItem;

				IBrowserHistory itemx = lvx.BrowserHistory;
				IBrowserHistory itemy = lvy.BrowserHistory;
				int result = 0;
				string valuex = itemx.Title;
				string valuey = itemy.Title;
				if (isBookmarkTitle)
				{
					valuex = itemx.Title;
					valuey = itemy.Title;
				}else
				{
					valuex = itemx.Url;
					valuey = itemy.Url;
				}				

				if (sortOrder == SortOrder.Descending)
				{
					string temp = valuex;
					valuex = valuey;
					valuey = temp;
				}
				
				int ret = String.Compare(valuex, valuey, StringComparison.OrdinalIgnoreCase);
				if (ret != 0)
				{
					// The comparison is reduced to -1, 0 or 1. For example, "apple" against
					// "Banana" gives -1 ascending and 1 descending.
					result = ret > 0 ? 1 : -1;
				}
				return result;
			}
		}
	}
}
