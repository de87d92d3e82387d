/*
 * A wizard page that lists browser cookies with a checkbox on each row, a select-all checkbox in
 * the header, search filtering and column sorting, and keeps its check state in step with an
 * owning PrivacyKindListItem. The constructor only stores the cookie list, so LoadData must run
 * before the rows and checkedList exist. checkedList records the checked cookies among the listed
 * rows and is rebuilt after every bulk toggle or filter. UpdateCheckboxState then turns that list
 * into the header checkbox's state and passes it on to the owner. Handlers are detached during
 * programmatic changes, so updates between the owner, the header and the rows do not echo back and
 * forth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	[ToolboxItem(false)]
	class BrowserCookieWizardPage : GWizardPage, IBRWizardPage
	{
		/// <summary>
		/// This is the parent entry whose check state both drives this page's header checkbox and
		/// is driven by it.
		/// </summary>
		PrivacyKindListItem owner;
		/// <summary>
		/// These are the cookies of the rows now listed whose checkbox is checked, with each cookie
		/// kept at most once.
		/// </summary>
		List<IBrowserCookie> checkedList;
		List<IBrowserCookie> cookieList;
		/// <summary>
		/// This holds every row LoadData built, in display order, so a search can bring back rows
		/// that an earlier filter removed from the view.
		/// </summary>
		List<BrowserCookieListItem> fullCookieList;

		private System.ComponentModel.IContainer components;
		private GPanel CallLogPannel;
		private GCustomListView cookieListView;
		private GCheckBox checkboxSelect;
		private GHeader.GHeaderItem TitleColumn;
		private GHeader.GHeaderItem UrlColumn;
		private PrivacySearchBar brSearchBar;
		private SearchEmptyTipControl searchEmptyTipControl;

		public BrowserCookieWizardPage(PrivacyKindListItem owner, List<IBrowserCookie> cookieList)
		{
			InitializeComponent();
			TitleColumn.SizeChanged += CommonNewUtil.OnColumnItemSizeChanged;
			UrlColumn.SizeChanged += CommonNewUtil.OnColumnItemSizeChanged;
			TitleColumn.TextChanged += CommonNewUtil.OnColumnItemSizeChanged;
			UrlColumn.TextChanged += CommonNewUtil.OnColumnItemSizeChanged;

			this.cookieListView.Items.Clear();
			this.cookieList = cookieList;
			this.owner = owner;
			owner.CheckedChanged += owner_CheckedChanged;
			// Filtered-out rows must survive so they can be shown again; Dispose turns disposal
			// back on.
			cookieListView.DisposeRemovedItem = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			checkboxSelect.Parent = TitleColumn;
			// This centers the box vertically in the header: for a 33-pixel column and the
			// 24-pixel box, (33 - 24) / 2 = 4.
			checkboxSelect.Location = new Point(0, (TitleColumn.Height - checkboxSelect.Height) / 2);
			searchEmptyTipControl.Visible = false;
			this.TitleColumn.Text = ML.GetText("INF_Calendar1", "Title");
			this.UrlColumn.Text = ML.GetText("INF_SafariBookMarkUrl", "URL");
		}

		public void LoadData()
		{
			// The handler is detached so that mirroring the owner here does not write back into
			// owner.CheckedByChild.
			checkboxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
			checkboxSelect.Checked = this.owner.Checked;
			checkboxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;

			this.fullCookieList = new List<BrowserCookieListItem>();
			this.checkedList = new List<IBrowserCookie>();
			this.cookieListView.BeginUpdate();
			try
			{
				foreach (IBrowserCookie cookie in this.cookieList)
				{
					BrowserCookieListItem item = new BrowserCookieListItem(cookie);
					if (this.owner.Checked)
					{
						item.Checked = true;
						this.checkedList.Add(cookie);
					}

					// Each recovered cookie goes to the top, so recovered ones come first in
					// reverse input order: with A recovered, then B, then C recovered, the rows
					// read C, A, B.
					if (cookie.IsRecovered())
					{
						cookieListView.Items.Insert(0, item);
						fullCookieList.Insert(0, item);
					}
					else
					{
						cookieListView.Items.Add(item);
						fullCookieList.Add(item);
					}
				}
			}
			finally
			{
				cookieListView.EndUpdate();
			}
			cookieListView.SelectedIndex = 0;
		}

		/// <summary>
		/// This compares rows by title for column 0 and by URL otherwise, ignoring case. Descending
		/// order is done by swapping the operands, and the result is reduced to -1, 0 or 1.
		/// </summary>
		private class Sorter : System.Collections.IComparer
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
				BrowserCookieListItem itemx = x as BrowserCookieListItem;
				BrowserCookieListItem itemy = y as BrowserCookieListItem;
				IBrowserCookie cookiex = itemx.Cookie;
				IBrowserCookie cookiey = itemy.Cookie;

				int result = 0;
				string str1 = cookiex.PageTitle;
				string str2 = cookiey.PageTitle;
				if (isBookmarkTitle)
				{
					str1 = cookiex.PageTitle;
					str2 = cookiey.PageTitle;
				}
				else
				{
					str1 = cookiex.PageUrl;
					str2 = cookiey.PageUrl;
				}

				if (sortOrder == SortOrder.Descending)
				{
					string temp = str1;
					str1 = str2;
					str2 = temp;
				}

				int m = string.Compare(str1, str2, StringComparison.OrdinalIgnoreCase);
				if (m != 0)
				{
					result = m > 0 ? 1 : -1;
				}

				return result;
			}
		}

		/// <summary>
		/// The user toggled the header, so every listed row takes that state and the owner is told.
		/// </summary>
		private void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSubItemsCheckState(this.checkboxSelect.Checked);
			owner.CheckedByChild = this.checkboxSelect.Checked;
		}

		/// <summary>
		/// The owner was toggled from outside, so the rows follow it and the header mirrors it
		/// without raising its own handler.
		/// </summary>
		private void owner_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSubItemsCheckState(owner.Checked);
			checkboxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
			checkboxSelect.Checked = owner.Checked;
			checkboxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
		}

		private void UpdateSubItemsCheckState(bool parentCkbChecked)
		{
			this.checkedList.Clear();
			// ItemCheck is detached so that setting each row does not run the per-row bookkeeping;
			// checkedList is rebuilt here from scratch.
			this.cookieListView.ItemCheck -= bookmarkListView_ItemCheck;
			foreach (BrowserCookieListItem item in this.cookieListView.Items)
			{
				item.Checked = parentCkbChecked;
				if (item.Checked)
				{
					this.checkedList.Add(item.Cookie);
				}
			}
			this.cookieListView.ItemCheck += bookmarkListView_ItemCheck;
		}

		private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
		{
			string searchStr = this.brSearchBar.SearchText;
			List<BrowserCookieListItem> showItems = new List<BrowserCookieListItem>();
			// An empty or whitespace-only search lists every row. Otherwise a row matches on its
			// title or its URL.
			if (string.IsNullOrEmpty(searchStr.Trim()))
			{
				showItems.AddRange(fullCookieList);
			}
			else
			{
				foreach (BrowserCookieListItem item in fullCookieList)
				{
					if (CommonNewUtil.IsStringMatch(item.Cookie.PageTitle, searchStr))
					{
						showItems.Add(item);
					}
					else if (CommonNewUtil.IsStringMatch(item.Cookie.PageUrl, searchStr))
					{
						showItems.Add(item);
					}
				}
			}

			// Row objects are reused, so their checked state survives filtering, but checkedList
			// counts only the rows that end up visible.
			this.checkedList.Clear();
			this.cookieListView.BeginUpdate();
			cookieListView.Items.Clear();
			try
			{
				foreach (BrowserCookieListItem showItem in showItems)
				{
					// Unless the search bar's show-all flag is set, only recovered cookies are
					// listed.
					if (this.brSearchBar.IsShowAllData || showItem.Cookie.IsRecovered())
					{
						if (showItem.Checked)
						{
							this.checkedList.Add(showItem.Cookie);
						}
						cookieListView.Items.Add(showItem);
					}
				}
			}
			finally
			{
				cookieListView.EndUpdate();
			}
			searchEmptyTipControl.Visible = cookieListView.Items.Count == 0;

			UpdateCheckboxState();
		}

		private void bookmarkListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
		{
			BrowserCookieListItem item = e.Item as BrowserCookieListItem;
			// Checking a row that is part of the selection applies its new state to all selected
			// rows; checking any other row affects only that row.
			if (cookieListView.SelectedItems.Contains(e.Item))
			{
				this.cookieListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
				foreach (BrowserCookieListItem subItem in cookieListView.SelectedItems)
				{
					if (subItem != item)
					{
						subItem.Checked = item.Checked;
					}
					UpdateItemCheckState(subItem);
				}
				this.cookieListView.ItemCheck += new GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
			}
			else
			{
				UpdateItemCheckState(item);
			}

			UpdateCheckboxState();
		}

		/// <summary>
		/// The header shows all, none or some. With 5 rows and 2 checked it becomes Indeterminate.
		/// An empty list unchecks and disables both the header and the owner's checkbox.
		/// </summary>
		private void UpdateCheckboxState()
		{
			this.checkboxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
			if (cookieListView.Items.Count == 0)
			{
				this.checkboxSelect.Checked = false;
				checkboxSelect.Enabled = this.owner.CheckBoxEnable = false;
			}
			else
			{
				checkboxSelect.Enabled = this.owner.CheckBoxEnable = true;
				if (checkedList.Count == cookieListView.Items.Count)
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

			this.checkboxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
			// The owner receives the final header state after the handler is reattached.
			this.owner.CheckState = checkboxSelect.CheckState;
		}

		private void UpdateItemCheckState(BrowserCookieListItem item)
		{
			if (item != null && item.Cookie != null)
			{
				if (item.Checked)
				{
					if (!checkedList.Contains(item.Cookie))
					{
						this.checkedList.Add(item.Cookie);
					}
				}
				else
				{
					checkedList.Remove(item.Cookie);
				}
			}
		}

		private void bookmarkListView_MouseEnter(object sender, EventArgs e)
		{
			this.cookieListView.ScrollBars = WUL.Ctrls.GScrollBars.Vertical;
		}

		private void bookmarkListView_MouseLeave(object sender, EventArgs e)
		{
			this.cookieListView.ScrollBars = WUL.Ctrls.GScrollBars.None;
		}

		private void bookmarkListView_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.A)
			{
				this.cookieListView.SelectAll();
			}
		}

		private void bookmarkListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The sort direction of the other columns is cleared. The clicked column alternates
			// and starts at Descending when unsorted.
			foreach (var header in cookieListView.Columns)
			{
				if (header.Index != e.Column)
				{
					header.SortDirection = SortOrder.None;
				}
			}

			GHeader.GHeaderItem info = this.cookieListView.Columns[e.Column] as GHeader.GHeaderItem;
			if (info.SortDirection == SortOrder.Ascending || info.SortDirection == SortOrder.None)
			{
				info.SortDirection = SortOrder.Descending;
			}
			else
			{
				info.SortDirection = SortOrder.Ascending;
			}

			this.cookieListView.Sort(new Sorter(info.SortDirection, e.Column == 0));
		}

		public System.Collections.ICollection CheckedList
		{
			get
			{
				return this.checkedList;
			}
		}

		/// <summary>
		/// This returns a new list, so callers cannot change checkedList through it. If the owner
		/// is checked before LoadData has run, all cookies count as checked.
		/// </summary>
		public System.Collections.ICollection TotalCheckedList
		{
			get
			{
				List<IBrowserCookie> returnList = new List<IBrowserCookie>();
				if (owner.Checked && checkedList == null) { checkedList = cookieList; }
				if (checkedList != null) { returnList.AddRange(checkedList); }

				return returnList;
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
		/// This counts the rows now listed, which is after filtering, not the full cookie list.
		/// </summary>
		public int TotalCount
		{
			get
			{
				return cookieListView.Items.Count;
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Disposal of removed rows is turned back on before the clear, unlike the clears
				// done while filtering. Any error here is ignored so the base disposal still runs.
				cookieListView.DisposeRemovedItem = true;
				cookieListView.Items.Clear();
			}
			catch { }
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.CallLogPannel = new GPanel();
			this.brSearchBar = new PrivacySearchBar();
			this.cookieListView = new GCustomListView();
			this.TitleColumn = new GHeader.GHeaderItem();
			this.UrlColumn = new GHeader.GHeaderItem();
			this.checkboxSelect = new GCheckBox();
			this.searchEmptyTipControl = new SearchEmptyTipControl();
			this.CallLogPannel.SuspendLayout();
			this.SuspendLayout();
			// 
			// CallLogPannel
			// 
			this.CallLogPannel.Dock = DockStyle.Fill;
			this.CallLogPannel.ForeColor = Color.FromArgb(77, 77, 77);
			this.CallLogPannel.GControls.Add(this.brSearchBar);
			this.CallLogPannel.GControls.Add(this.cookieListView);
			this.CallLogPannel.GControls.Add(this.checkboxSelect);
			this.CallLogPannel.GControls.Add(this.searchEmptyTipControl);
			this.CallLogPannel.Location = new Point(0, 0);
			this.CallLogPannel.Name = "CallLogPannel";
			this.CallLogPannel.Padding = new Padding(20, 0, 20, 0);
			this.CallLogPannel.Size = new Size(860, 570);
			this.CallLogPannel.TabIndex = 3;
			// 
			// brSearchBar
			// 
			this.brSearchBar.Dock = DockStyle.Top;
			this.brSearchBar.Location = new Point(20, 0);
			this.brSearchBar.Name = "brSearchBar";
			this.brSearchBar.RightSpace = 0;
			this.brSearchBar.SearchText = "";
			this.brSearchBar.ShowLine = false;
			this.brSearchBar.Size = new Size(820, 50);
			this.brSearchBar.TabStop = true;
			this.brSearchBar.SearchingFactorChanged += new EventHandler(this.brSearchBar_SearchTextChanged);
			// 
			// cookieListView
			// 
			this.cookieListView.BackColor = Color.Transparent;
			this.cookieListView.BorderColor = Color.FromArgb(231, 231, 231);
			this.cookieListView.BorderSelect = true;
			this.cookieListView.BorderStyle = BorderStyle.FixedSingle;
			this.cookieListView.CheckBoxes = true;
			this.cookieListView.Columns.AddRange(new GHeader.GHeaderItem[] {
				this.TitleColumn,
				this.UrlColumn});
			this.cookieListView.Dock = DockStyle.Fill;
			this.cookieListView.EvenLineColor = Color.White;
			this.cookieListView.FixedItemSize = 60;
			this.cookieListView.FloatScrollBar = true;
			this.cookieListView.ForeColor = Color.FromArgb(77, 77, 77);
			this.cookieListView.FrameSelectionBorderColor = Color.FromArgb(0, 180, 255);
			this.cookieListView.FrameSelectionFillColor = Color.FromArgb(20, 0, 180, 255);
			this.cookieListView.FullLastColumnWidth = true;
			this.cookieListView.GridLines = ListViewGridLines.Both;
			this.cookieListView.GridLinesColor = Color.FromArgb(224, 224, 224);
			this.cookieListView.HeaderHeight = 33;
			this.cookieListView.HighlightBackColor = Color.FromArgb(20, 0, 180, 255);
			this.cookieListView.HighlightForeColor = Color.FromArgb(77, 77, 77);
			this.cookieListView.HighlightNoFocusBackColor = Color.FromArgb(20, 0, 180, 255);
			this.cookieListView.HighlightNoFocusForeColor = Color.FromArgb(77, 77, 77);
			this.cookieListView.HotlightBackColor = Color.FromArgb(247, 250, 253);
			this.cookieListView.HotlightForeColor = Color.FromArgb(77, 77, 77);
			this.cookieListView.Location = new Point(20, 50);
			this.cookieListView.Margin = new Padding(0);
			this.cookieListView.Name = "cookieListView";
			this.cookieListView.OddLineColor = Color.FromArgb(250, 250, 250);
			this.cookieListView.ScrollBars = GScrollBars.Vertical;
			this.cookieListView.SelectionMode = SelectionMode.MultiExtended;
			this.cookieListView.ShowZebras = true;
			this.cookieListView.Size = new Size(820, 520);
			this.cookieListView.TabIndex = 4;
			this.cookieListView.TabStop = true;
			this.cookieListView.ColumnClick += new ColumnClickEventHandler(this.bookmarkListView_ColumnClick);
			this.cookieListView.ItemCheck += new GCustomListItemCheckEventHandler(this.bookmarkListView_ItemCheck);
			this.cookieListView.MouseEnter += new EventHandler(this.bookmarkListView_MouseEnter);
			this.cookieListView.MouseLeave += new EventHandler(this.bookmarkListView_MouseLeave);
			this.cookieListView.KeyUp += new KeyEventHandler(this.bookmarkListView_KeyUp);
			// 
			// TitleColumn
			// 
			this.TitleColumn.AllowResize = false;
			this.TitleColumn.Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
			this.TitleColumn.ForeColor = Color.FromArgb(102, 102, 102);
			this.TitleColumn.MinimumSize = new Size(185, 0);
			this.TitleColumn.Name = "TitleColumn";
			this.TitleColumn.Text = "Title";
			this.TitleColumn.TextAlign = HorizontalAlignment.Center;
			this.TitleColumn.Width = 305;
			// 
			// UrlColumn
			// 
			this.UrlColumn.AllowResize = false;
			this.UrlColumn.Font = new Font("Tahoma", 9.5f, FontStyle.Bold);
			this.UrlColumn.ForeColor = Color.FromArgb(102, 102, 102);
			this.UrlColumn.MinimumSize = new Size(480, 0);
			this.UrlColumn.Name = "UrlColumn";
			this.UrlColumn.Text = "Url";
			this.UrlColumn.TextAlign = HorizontalAlignment.Center;
			this.UrlColumn.Width = 510;
			// 
			// checkboxSelect
			// 
			this.checkboxSelect.Checked = true;
			this.checkboxSelect.CheckState = CheckState.Checked;
			this.checkboxSelect.ContentLayout = ContentAlignment.MiddleCenter;
			this.checkboxSelect.Location = new Point(14, 54);
			this.checkboxSelect.Name = "checkboxSelect";
			this.checkboxSelect.Size = new Size(36, 24);
			this.checkboxSelect.Spacing = 0;
			this.checkboxSelect.TabIndex = 3;
			this.checkboxSelect.TabStop = true;
			this.checkboxSelect.CheckedChanged += new EventHandler(this.checkBoxSelect_CheckedChanged);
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
			// BrowserCookieWizardPage
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.GControls.Add(this.CallLogPannel);
			this.Name = "BrowserCookiePage";
			this.Size = new Size(860, 570);
			this.CallLogPannel.ResumeLayout(false);
			this.CallLogPannel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
