/*
 * A wizard page that lists notes with checkboxes, shows the selected note in a detail pane, and
 * filters the list through a search bar. LoadData builds the rows from threadList and keeps a full
 * copy in fullNotesItemList, because search rebuilds the visible list from that copy. checkedList
 * holds the notes whose rows are checked. Row checks, the header checkbox and the owner's checkbox
 * all keep checkedList in step. Handlers are detached while code sets check states, so those
 * changes don't echo back through the events. LoadData must run before any check or search handler
 * fires, since it creates both lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Ctrls.Skin;
using ZALRELIN.Device;
using GALTENEX.UI.Skin;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	[ToolboxItem(false)]
	class NoteWizardPage : GWizardPage, IBRWizardPage
	{
		#region private Declaretion
		ICollection<INoteItem> threadList;
		/// <summary>
		/// Stays null until LoadData runs. CheckedList exposes it to callers.
		/// </summary>
		List<INoteItem> checkedList = null;
		PrivacyKindListItem owner;
		NoteDetailShowControl noteDetailItem;
		/// <summary>
		/// Holds every row that LoadData built, in display order, including rows that a search has
		/// hidden.
		/// </summary>
		private List<NoteListItem> fullNotesItemList;
		private System.ComponentModel.IContainer components;
		private GCustomListView threadListView;
		private GHeader.GHeaderItem Content;
		private WUL.Ctrls.GCheckBox checkBoxSelect;
		private GPanel pnlSmsList;
		private GImage imgMiddleLine;
		private PrivacySearchBar brSearchBar;
		private GImage gImage1;
		private GImage gImage2;
		private SearchEmptyTipControl searchEmptyTipControl;
		#endregion

		/// <summary>
		/// Places the detail pane just right of the list. With the designer values, Left = 21 + 337
		/// + 1 = 359, next to the 1-pixel divider at 358.
		/// </summary>
		public NoteWizardPage(PrivacyKindListItem owner, ICollection<INoteItem> threadList)
		{
			InitializeComponent();
			this.owner = owner;
			this.threadList = threadList;
			threadListView.FullLastColumnWidth = true;

			noteDetailItem = new NoteDetailShowControl();

			this.noteDetailItem.Top = 50;
			this.noteDetailItem.Left = threadListView.Left + threadListView.Width + 1;
			this.noteDetailItem.Height = threadListView.Height;
			pnlSmsList.GControls.Add(noteDetailItem);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Moves the select-all checkbox into the Content column header and centres it
			// vertically. For example, a 33-pixel header gives a top of (33 − 24) / 2 = 4.
			checkBoxSelect.Parent = Content;
			checkBoxSelect.Location = new System.Drawing.Point(0, (Content.Height - checkBoxSelect.Height) / 2);
			owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
			// Search removes rows and adds the same objects back later, so removed rows must not
			// be disposed. Dispose turns this back on.
			threadListView.DisposeRemovedItem = false;
			searchEmptyTipControl.Visible = false;

			Content.Text = WUL.Localization.ML.GetText("INF_Content", "Content");
		}

		#region private Methods
		public void LoadData()
		{
			checkedList = new List<INoteItem>();
			fullNotesItemList = new List<NoteListItem>();
			threadListView.BeginUpdate();
			try
			{
				foreach (var note in threadList)
				{
					// Uses the title, falling back to the summary. A note gets a row only if that
					// text or its content is non-empty after cleanup.
					string t1 = CommonNewUtil.ReplaceNoteStringValue(note.Title);
					if (string.IsNullOrEmpty(t1))
					{
						t1 = CommonNewUtil.ReplaceNoteStringValue(note.Summary);
					}

					string t2 = CommonNewUtil.ReplaceNoteStringValue(note.Content);
					if (!string.IsNullOrEmpty(t1) || !string.IsNullOrEmpty(t2))
					{
						NoteListItem item = new NoteListItem(note);
						// New rows start checked when the owner is checked.
						if (owner.Checked)
						{
							item.Checked = true;
							checkedList.Add(note);
						}
						// Recovered notes are inserted at index 0, so they come first, in reverse
						// source order. Other notes are appended.
						if (IRecoveryDataItemHelper.IsRecovered(note))
						{
							this.threadListView.Items.Insert(0, item);
							fullNotesItemList.Insert(0, item);
						}
						else
						{
							this.threadListView.Items.Add(item);
							fullNotesItemList.Add(item);
						}
					}
				}
			}
			finally
			{
				threadListView.EndUpdate();
			}

			// Detached so that syncing to the owner doesn't run checkBoxSelect_CheckedChanged and
			// write back to owner.CheckedByChild.
			checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
			checkBoxSelect.Checked = owner.Checked;
			checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);

			this.noteDetailItem.ClearSubItems();
			// Going through -1 makes SelectedIndexChanged fire even if index 0 was already
			// selected, which loads the first row's detail.
			this.threadListView.SelectedIndex = -1;
			this.threadListView.SelectedIndex = 0;
		}

		private void owner_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSubItemState(owner.Checked);
			checkBoxSelect.CheckedChanged -= new EventHandler(checkBoxSelect_CheckedChanged);
			checkBoxSelect.Checked = owner.Checked;
			checkBoxSelect.CheckedChanged += new EventHandler(checkBoxSelect_CheckedChanged);
		}

		private void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSubItemState(checkBoxSelect.Checked);
			owner.CheckedByChild = checkBoxSelect.Checked;
		}

		/// <summary>
		/// Rebuilds checkedList from scratch. ItemCheck is detached so that each item.Checked
		/// assignment doesn't re-enter SMSListView_ItemCheck.
		/// </summary>
		private void UpdateSubItemState(bool parentChecked)
		{
			checkedList.Clear();
			threadListView.ItemCheck -= new GCustomListItemCheckEventHandler(SMSListView_ItemCheck);
			foreach (NoteListItem item in threadListView.Items)
			{
				item.Checked = parentChecked;
				if (item.Checked)
				{
					checkedList.Add(item.Note);
				}
			}
			threadListView.ItemCheck += new GCustomListItemCheckEventHandler(SMSListView_ItemCheck);
		}

		/// <summary>
		/// If the toggled row is part of the selection, every selected row takes its new state.
		/// Otherwise only that row changes. The header checkbox is recomputed afterwards.
		/// </summary>
		private void SMSListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
		{
			NoteListItem item = e.Item as NoteListItem;
			if (threadListView.SelectedItems.Contains(e.Item))
			{
				this.threadListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
				foreach (NoteListItem chk in threadListView.SelectedItems)
				{
					if (chk != item)
					{
						chk.Checked = item.Checked;
					}
					UpdateItemCheckState(chk);
				}
				this.threadListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.SMSListView_ItemCheck);
			}
			else
			{
				UpdateItemCheckState(item);
			}
			UpdateCheckboxState();
		}

		/// <summary>
		/// An empty list unchecks and disables both this checkbox and the owner's. Otherwise: all
		/// rows checked → checked, none → unchecked, some → indeterminate. For example, 2 of 5
		/// checked gives indeterminate. The final state is copied to the owner.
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
		/// Adds a note at most once and removes it when unchecked. A null row, from a failed cast,
		/// is ignored.
		/// </summary>
		private void UpdateItemCheckState(NoteListItem item)
		{
			if (item == null) return;

			if (item.Checked)
			{
				if (!checkedList.Contains(item.Note))
				{
					checkedList.Add(item.Note);
				}
			}
			else
			{
				checkedList.Remove(item.Note);
			}
		}

		/// <summary>
		/// The live list, not a copy.
		/// </summary>
		public ICollection CheckedList
		{
			get
			{
				return checkedList;
			}
		}
		#endregion

		private void SMSListView_MouseEnter(object sender, EventArgs e)
		{
			threadListView.ScrollBars = GScrollBars.Horizontal | GScrollBars.Vertical;
		}

		private void SMSListView_MouseLeave(object sender, EventArgs e)
		{
			threadListView.ScrollBars = GScrollBars.None;
		}

		/// <summary>
		/// Loads the row's thread data only the first time, while ThreadName is still null.
		/// </summary>
		private void SMSListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			NoteListItem noteItem = (sender as GCustomListView).SelectedItem as NoteListItem;
			if (noteItem != null)
			{
				if (noteItem.ThreadName == null)
				{
					noteItem.LoadSMSThread();
				}
				this.noteDetailItem.LoadDetail(noteItem.Note);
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
		/// Only column 0 sorts. None or Ascending switches to Descending; Descending switches to
		/// Ascending.
		/// </summary>
		private void SMSListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column > 0)
			{
				return;
			}

			GHeader.GHeaderItem col = this.threadListView.Columns[0];
			if (col.SortDirection == SortOrder.Ascending || col.SortDirection == SortOrder.None)
			{
				col.SortDirection = SortOrder.Descending;
			}
			else
			{
				col.SortDirection = SortOrder.Ascending;
			}
			this.threadListView.Sort(new SmsSorter(col.SortDirection));
		}

		private class SmsSorter : IComparer
		{
			private SortOrder sortOrder;
			public SmsSorter(SortOrder sortOrder)
			{
				this.sortOrder = sortOrder;
			}

			/// <summary>
			/// Compares titles ordinally, ignoring case, and swaps the operands for descending
			/// order. The result is clamped to -1, 0 or 1. For example, ascending "apple" vs
			/// "Banana" gives -1.
			/// </summary>
			public int Compare(Object x, Object y)
			{
				NoteListItem i1 = x as NoteListItem, i2 = y as NoteListItem;

				INoteItem sms1 = i1.Note, sms2 = i2.Note;
				string v1 = sms1.Title;
				string v2 = sms2.Title;

				if (sortOrder == SortOrder.Descending)
				{
					string t = v1;
					v1 = v2;
					v2 = t;
				}

				int r = String.Compare(v1, v2, StringComparison.OrdinalIgnoreCase);
				if (r != 0)
				{
					if (r < 0)
						return -1;
					return 1;
				}
				else
				{
					return r;
				}
			}
		}

		/// <summary>
		/// Returns the local-time text only for times from 1 Oct 2000 up to one year from now.
		/// Anything else, including DateTime.MinValue with 0 ticks, gives an empty string.
		/// </summary>
		public static string DataTimeToString(DateTime time)
		{
			DateTime i00 = new DateTime(2000, 10, 1);
			DateTime i10 = DateTime.Now.AddYears(1);
			if (time.Ticks > 0)
			{
				if (DateTime.Compare(time, i00) >= 0 && DateTime.Compare(time, i10) <= 0)
				{
					return time.ToLocalTime().ToString();
				}
			}
			return string.Empty;
		}

		//IBRWizardPage 的实现
		public GWizardPage Page
		{
			get { return this; }
		}

		/// <summary>
		/// Counts visible rows only, so after a search this is the filtered count.
		/// </summary>
		public int TotalCount
		{
			get { return threadListView.Items.Count; }
		}

		#region 搜索
		private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
		{
			//重置选中项
			this.threadListView.SelectedIndex = -1;
			this.noteDetailItem.ClearSubItems();

			//进行筛选
			string searchText = this.brSearchBar.SearchText;
			List<NoteListItem> filteredItems = new List<NoteListItem>();
			// Blank or whitespace-only search text restores every row.
			if (string.IsNullOrEmpty(searchText.Trim()))
			{
				filteredItems.AddRange(this.fullNotesItemList);
			}
			else
			{
				foreach (var item in this.fullNotesItemList)
				{
					// Clears selection flags on the rows being filtered.
					item.Selected = false;
					if (CommonNewUtil.IsStringMatch(item.Note.Title, searchText)
						|| CommonNewUtil.IsStringMatch(item.Note.Content, searchText))
					{
						filteredItems.Add(item);
					}
				}
			}

			//恢复选中状态
			this.checkedList.Clear();

			//显示搜索到结果
			this.threadListView.BeginUpdate();
			this.threadListView.Items.Clear();
			try
			{
				foreach (var item in filteredItems)
				{
					// When IsShowAllData is false, only recovered notes are shown.
					if (this.brSearchBar.IsShowAllData || IRecoveryDataItemHelper.IsRecovered(item.Note))
					{
						if (item.Checked)
						{
							checkedList.Add(item.Note);
						}

						this.threadListView.Items.Add(item);
					}
				}
			}
			finally
			{
				this.threadListView.EndUpdate();
			}

			//进行默认选中
			if (this.threadListView.Items.Count > 0)
			{
				this.threadListView.ClearSelected();
				this.threadListView.SelectedIndex = 0;
			}

			//显示无搜索结果的信息
			this.searchEmptyTipControl.Visible = this.threadListView.Items.Count == 0;
			this.searchEmptyTipControl.BringToFront();

			//重置[全选]复选框
			UpdateCheckboxState();
		}
		#endregion

		/// <summary>
		/// Re-enables disposal before clearing, so the visible rows are disposed with the page.
		/// Exceptions from the list are swallowed so that component disposal still runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				this.threadListView.DisposeRemovedItem = true;
				this.threadListView.Items.Clear();
			}
			catch { }
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.threadListView = new WUL.Ctrls.GCustomListView();
			this.Content = new WUL.Ctrls.GHeader.GHeaderItem();
			this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
			this.pnlSmsList = new WUL.Ctrls.GPanel();
			this.imgMiddleLine = new WUL.Ctrls.GImage();
			this.brSearchBar = new PrivacySearchBar();
			this.gImage1 = new WUL.Ctrls.GImage();
			this.gImage2 = new WUL.Ctrls.GImage();
			this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
			this.pnlSmsList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgMiddleLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
			this.SuspendLayout();
			// 
			// threadListView
			// 
			this.threadListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.threadListView.BackColor = System.Drawing.Color.Transparent;
			this.threadListView.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.threadListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.threadListView.CheckBoxes = true;
			this.threadListView.Columns.AddRange(new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.Content});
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
			this.checkBoxSelect.Location = new System.Drawing.Point(20, 53);
			this.checkBoxSelect.Name = "checkBoxSelect";
			this.checkBoxSelect.Size = new System.Drawing.Size(36, 24);
			this.checkBoxSelect.TabIndex = 3;
			this.checkBoxSelect.TabStop = true;
			this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBoxSelect_CheckedChanged);
			// 
			// pnlSmsList
			// 
			this.pnlSmsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSmsList.GControls.Add(this.threadListView);
			this.pnlSmsList.GControls.Add(this.imgMiddleLine);
			this.pnlSmsList.GControls.Add(this.checkBoxSelect);
			this.pnlSmsList.GControls.Add(this.brSearchBar);
			this.pnlSmsList.GControls.Add(this.gImage1);
			this.pnlSmsList.GControls.Add(this.gImage2);
			this.pnlSmsList.GControls.Add(this.searchEmptyTipControl);
			this.pnlSmsList.Location = new System.Drawing.Point(0, 0);
			this.pnlSmsList.Name = "pnlSmsList";
			this.pnlSmsList.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.pnlSmsList.Size = new System.Drawing.Size(860, 570);
			// 
			// imgMiddleLine
			// 
			this.imgMiddleLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.imgMiddleLine.Location = new System.Drawing.Point(358, 50);
			this.imgMiddleLine.Name = "imgMiddleLine";
			this.imgMiddleLine.Size = new System.Drawing.Size(1, 520);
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
			this.brSearchBar.TabIndex = 5;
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
			this.gImage1.TabIndex = 6;
			// 
			// gImage2
			// 
			this.gImage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.gImage2.Dock = System.Windows.Forms.DockStyle.Right;
			this.gImage2.Location = new System.Drawing.Point(839, 50);
			this.gImage2.Name = "gImage2";
			this.gImage2.Size = new System.Drawing.Size(1, 520);
			this.gImage2.TabIndex = 7;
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
			// NoteWizardPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
			this.GControls.Add(this.pnlSmsList);
			this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.Name = "BRNotesPage";
			this.Size = new System.Drawing.Size(860, 570);
			this.pnlSmsList.ResumeLayout(false);
			this.pnlSmsList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgMiddleLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
			this.ResumeLayout(false);

		}

	}
}
