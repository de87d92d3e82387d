/*
 * Lists the message attachments of one privacy kind as checkable thumbnails. It keeps checkedList
 * in step with the items' check states and reports the result to the owning PrivacyKindListItem as
 * a three-state check. LoadData builds the items along with checkedList and fullAttachList, and
 * the check and search handlers depend on both lists. Checking the owner sets every shown item to
 * match. Checking an item updates checkedList and then the owner's state. Searching rebuilds the
 * shown items from fullAttachList. The view does not dispose removed items until the page itself
 * is disposed, so filtered-out items keep their check state.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	using Ctrls = WUL.Ctrls;
	using Forms = WUL.Forms;
	using ZALRELIN = global::ZALRELIN;
	using WUL.Localization;
	
	using GALTENEX.UI.Utils;
	
	[ToolboxItem(false)]
	class MsgAttachWizardPage : Ctrls.GWizardPage, IBRWizardPage
	{
		private IContainer components;
		private Ctrls.GPanel gPanel2;
		
		private Ctrls.GPhotoView msgAttachListView;
		private List<ZALRELIN.Device.IAttachment> attachList;
		
		private WUL.Ctrls.GPanel gPanel1;
		private PrivacyKindListItem owner;
		/// <summary>
		/// Holds the attachments of checked items among those currently shown. CheckedList exposes
		/// it, and the owner's check state is derived from its count.
		/// </summary>
		private List<ZALRELIN.Device.IAttachment> checkedList;
		
		private PrivacySearchBar brSearchBar;
		/// <summary>
		/// Holds every item LoadData built, in display order. Searches filter from this list, so
		/// hidden items survive with their state.
		/// </summary>
		private List<MsgAttachListItem> fullAttachList;
		private SearchEmptyTipControl searchEmptyTipControl;
		
		public MsgAttachWizardPage(PrivacyKindListItem owner, List<ZALRELIN.Device.IAttachment> attachList)
		{
			this.InitializeComponent();
			this.owner = owner;
			this.attachList = attachList;
			// Items removed by a search must stay usable when the search changes, so the view must
			// not dispose them. Dispose turns this back on.
			this.msgAttachListView.DisposeRemovedItem = false;
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.InitPhotoViews();
			this.owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
			this.searchEmptyTipControl.Visible = false;
		}

		private void InitPhotoViews()
		{
			msgAttachListView.ThumbnailSize = WUL.Forms.ThumbnailSize.Size120Matcompact;
			msgAttachListView.SizeMode = Ctrls.GPhotoSizeMode.StretchImage;
			// Scales the 120-pixel thumbnail to screen DPI: at 144 dpi, 120*144/96 gives 180.
			msgAttachListView.ThumbSize = new Size(120 * Forms.SkinUtils.PixelsPerInch / 96, 120 * Forms.SkinUtils.PixelsPerInch / 96);
			msgAttachListView.View = System.Windows.Forms.View.LargeIcon;
			
			msgAttachListView.BorderStyle = BorderStyle.None;
			this.msgAttachListView.HeaderStyle = ColumnHeaderStyle.None;
			
			this.msgAttachListView.HighlightForeColor = this.msgAttachListView.HighlightNoFocusForeColor =
				this.msgAttachListView.HotlightForeColor = this.msgAttachListView.HighlightNoFocusBackColor =
				this.msgAttachListView.HighlightBackColor=this.msgAttachListView.HotlightBackColor =
				Color.Transparent;
				
			this.msgAttachListView.FullLastColumnWidth = true;
		}
		
		public void LoadData()
		{
			checkedList = new List<ZALRELIN.Device.IAttachment>();
			this.fullAttachList = new List<MsgAttachListItem>();
			this.msgAttachListView.BeginUpdate();
			try
			{
				foreach (ZALRELIN.Device.IAttachment attach in attachList)
				{
					var item = new MsgAttachListItem(attach);
					// New items copy the owner's current check.
					if (this.owner.Checked)
					{
						item.Checked = true;
						checkedList.Add(attach);
					}
					
					// Recovered attachments are inserted at index 0 in both lists, so they come
					// first and in reverse order. Recovered A then B gives B, A, followed by the
					// rest.
					if(ZALRELIN.Device.IRecoveryDataItemHelper.IsRecovered(attach))
					{
						this.msgAttachListView.Items.Insert(0, item);
						this.fullAttachList.Insert(0, item);
					}
					else
					{
						this.msgAttachListView.Items.Add(item);
						this.fullAttachList.Add(item);
					}
				}
			}
			finally
			{
				this.msgAttachListView.EndUpdate();
			}
			this.msgAttachListView.SelectedIndex = 0;
		}
		
		void owner_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateMediaItemState(this.owner.Checked);
		}
		
		private void UpdateMediaItemState(bool parentChecked)
		{
			this.checkedList.Clear();
			// Detaching ItemCheck keeps each programmatic check from running photoView_ItemCheck
			// and updating the owner in the middle of the loop.
			this.msgAttachListView.ItemCheck -= photoView_ItemCheck;
			foreach (MsgAttachListItem item in this.msgAttachListView.Items)
			{
				item.Checked = parentChecked;
				if (item.Checked)
				{
					checkedList.Add(item.Attach);
				}
			}
			this.msgAttachListView.ItemCheck += photoView_ItemCheck;
		}
		
		
		private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
		{
			string title = brSearchBar.SearchText;
			
			List<MsgAttachListItem> fullItemList = new List<MsgAttachListItem>();
			// A blank or whitespace-only search keeps every item. Otherwise only items whose
			// FileName matches the text are kept.
			if (string.IsNullOrEmpty(title.Trim()))
			{
				fullItemList.AddRange(this.fullAttachList);
			}
			else
			{
				foreach(var item in this.fullAttachList)
				{
					if (CommonNewUtil.IsStringMatch(item.Attach.FileName, title))
					{
						fullItemList.Add(item);
					}
				}
			}
			
			// checkedList is rebuilt from the items that stay visible, so it counts only shown
			// items.
			this.checkedList.Clear();
			this.msgAttachListView.BeginUpdate();
			this.msgAttachListView.Items.Clear();
			try
			{
				foreach (var obj in fullItemList)
				{
					// Unless the search bar is set to show all data, only recovered items are
					// listed.
					if (this.brSearchBar.IsShowAllData || ZALRELIN.Device.IRecoveryDataItemHelper.IsRecovered(obj.Attach))
					{
						if (obj.Checked)
						{
							checkedList.Add(obj.Attach);
						}
						this.msgAttachListView.Items.Add(obj);
					}
				}
			}
			finally
			{
				this.msgAttachListView.EndUpdate();
			}
			this.searchEmptyTipControl.Visible = this.msgAttachListView.Items.Count == 0;
			this.UpdateCheckboxState();
		}

		
		private void photoView_ItemCheck(object sender, Ctrls.GCustomListItemCheckEventArgs e)
		{
			var item = e.Item as MsgAttachListItem;
			// A check on an item inside the selection spreads to every selected item. With three
			// items selected and one checked, the other two follow it and all three enter
			// checkedList.
			if (this.msgAttachListView.SelectedItems.Contains(e.Item))
			{
				// Detached so that setting the other items does not re-enter this handler.
				this.msgAttachListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
				foreach (MsgAttachListItem selectedItem in this.msgAttachListView.SelectedItems)
				{
					if (selectedItem != item)
					{
						selectedItem.Checked = item.Checked;
					}
					UpdateItemCheckState(selectedItem);
				}
				this.msgAttachListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
			}
			else
			{
				UpdateItemCheckState(item);
			}
			
			UpdateCheckboxState();
		}
		
		private void UpdateCheckboxState()
		{
			// An empty view disables and clears the owner's check box. Otherwise all shown items
			// checked gives Checked, none gives Unchecked, and anything between gives
			// Indeterminate: 2 of 5 is Indeterminate.
			if (msgAttachListView.Items.Count == 0)
			{
				owner.CheckBoxEnable = false;
				owner.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}
			else
			{
				owner.CheckBoxEnable = true;
				
				if (checkedList.Count == msgAttachListView.Items.Count)
				{
					owner.CheckState = System.Windows.Forms.CheckState.Checked;
				}
				else if (checkedList.Count == 0)
				{
					owner.CheckState = System.Windows.Forms.CheckState.Unchecked;
				}
				else
				{
					owner.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				}
			}
		}
		
		private void UpdateItemCheckState(MsgAttachListItem item)
		{
			if (item != null && item.Attach != null)
			{
				if (item.Checked)
				{
					// The Contains guard keeps duplicates out, so the count comparisons in
					// UpdateCheckboxState stay valid.
					if (!checkedList.Contains(item.Attach))
					{
						checkedList.Add(item.Attach);
					}
				}
				else
				{
					checkedList.Remove(item.Attach);
				}
			}
		}
		
		private void photoView_MouseEnter(object sender, EventArgs e)
		{
			// The vertical scroll bar appears only while the pointer is over the view.
			this.msgAttachListView.ScrollBars = Ctrls.GScrollBars.Vertical;
		}

		private void photoView_MouseLeave(object sender, EventArgs e)
		{
			this.msgAttachListView.ScrollBars = Ctrls.GScrollBars.None;
		}
		
		private void photoView_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects every shown item.
			if (e.Control && e.KeyCode == Keys.A)
			{
				msgAttachListView.SelectAll();
			}
		}
		
		public System.Collections.ICollection CheckedList
		{
			get { return this.checkedList;}
		}
		
		public Ctrls.GWizardPage Page{get{return this;}}
		
		public int TotalCount{get{return this.msgAttachListView.Items.Count;}}
		
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Turning disposal back on before clearing lets the view dispose the items it
				// still holds. Errors from clearing are swallowed so that base disposal still
				// runs.
				this.msgAttachListView.DisposeRemovedItem = true;
				this.msgAttachListView.Items.Clear();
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
		
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.gPanel2 = new WUL.Ctrls.GPanel();
			this.brSearchBar = new GALTENEX.UI.iOS.PrivacyErase.PrivacySearchBar();
			this.gPanel1 = new WUL.Ctrls.GPanel();
			this.msgAttachListView = new WUL.Ctrls.GPhotoView();
			this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
			this.gPanel2.SuspendLayout();
			this.gPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gPanel2
			// 
			this.gPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gPanel2.GControls.Add(this.brSearchBar);
			this.gPanel2.GControls.Add(this.gPanel1);
			this.gPanel2.GControls.Add(this.searchEmptyTipControl);
			this.gPanel2.Location = new System.Drawing.Point(0, 0);
			this.gPanel2.Name = "gPanel2";
			this.gPanel2.Size = new System.Drawing.Size(860, 570);
			// 
			// brSearchBar
			// 
			this.brSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.brSearchBar.LeftSpace = 20;
			this.brSearchBar.Location = new System.Drawing.Point(0, 0);
			this.brSearchBar.Name = "brSearchBar";
			this.brSearchBar.RightSpace = 20;
			this.brSearchBar.SearchText = "";
			this.brSearchBar.ShowLine = true;
			this.brSearchBar.Size = new System.Drawing.Size(860, 50);
			this.brSearchBar.TabStop = true;
			this.brSearchBar.SearchingFactorChanged += new System.EventHandler(this.brSearchBar_SearchTextChanged);
			// 
			// gPanel1
			// 
			this.gPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gPanel1.GControls.Add(this.msgAttachListView);
			this.gPanel1.Location = new System.Drawing.Point(0, 50);
			this.gPanel1.Name = "gPanel1";
			this.gPanel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.gPanel1.Size = new System.Drawing.Size(860, 520);
			// 
			// msgAttachListView
			// 
			this.msgAttachListView.AlwaysShowCover = true;
			this.msgAttachListView.BackColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
			this.msgAttachListView.BorderSelect = true;
			this.msgAttachListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.msgAttachListView.CheckBoxes = true;
			this.msgAttachListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.msgAttachListView.EvenLineColor = System.Drawing.Color.White;
			this.msgAttachListView.FixedItemSize = 60;
			this.msgAttachListView.FloatScrollBar = true;
			this.msgAttachListView.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
			this.msgAttachListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(0, 180, 255);
			this.msgAttachListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
			this.msgAttachListView.FullLastColumnWidth = true;
			this.msgAttachListView.FullZebras = false;
			this.msgAttachListView.GridLines = WUL.Ctrls.ListViewGridLines.Both;
			this.msgAttachListView.GridLinesColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.msgAttachListView.HeaderHeight = 33;
			this.msgAttachListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.msgAttachListView.HideLabels = true;
			this.msgAttachListView.HighlightBackColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.HighlightForeColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.HighlightNoFocusBackColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.HighlightNoFocusForeColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.HotlightBackColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.HotlightForeColor = System.Drawing.Color.Transparent;
			this.msgAttachListView.IconSpacing = new System.Drawing.Size(13, 12);
			this.msgAttachListView.LineScroll = false;
			this.msgAttachListView.Location = new System.Drawing.Point(20, 0);
			this.msgAttachListView.Margin = new System.Windows.Forms.Padding(0);
			this.msgAttachListView.Name = "msgAttachListView";
			this.msgAttachListView.OddLineColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.msgAttachListView.OutlineColor = System.Drawing.Color.Empty;
			this.msgAttachListView.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.msgAttachListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.msgAttachListView.ShowZebras = true;
			this.msgAttachListView.Size = new System.Drawing.Size(840, 520);
			this.msgAttachListView.SizeMode = WUL.Ctrls.GPhotoSizeMode.StretchImage;
			this.msgAttachListView.TabIndex = 3;
			this.msgAttachListView.TabStop = true;
			this.msgAttachListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
			this.msgAttachListView.MouseEnter += new System.EventHandler(this.photoView_MouseEnter);
			this.msgAttachListView.MouseLeave += new System.EventHandler(this.photoView_MouseLeave);
			this.msgAttachListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.photoView_KeyDown);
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
			// MsgAttachWizardPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
			this.GControls.Add(this.gPanel2);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "MsgAttachWizardPage";
			this.Size = new System.Drawing.Size(860, 570);
			this.gPanel2.ResumeLayout(false);
			this.gPanel2.PerformLayout();
			this.gPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
