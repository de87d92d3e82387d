/*
 * Shows a list of voice recordings as checkable tiles, each paired with a parent owner item that
 * has a three-state check box. LoadData builds every tile once into both the view and
 * fullVoicememoList, placing recovered recordings first. The search handler rebuilds the view from
 * that full list. Tile check events and the owner's CheckedChanged both keep checkedList matching
 * the visible checked tiles, and UpdateCheckboxState then derives the owner's state from the two
 * counts. LoadData creates checkedList and fullVoicememoList, which the search and check handlers
 * rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GALTENEX.UI.Utils;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Forms;
using System.Runtime.CompilerServices;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class VoiceMemoWizardPage : GWizardPage,IBRWizardPage
    {
        /// <summary>
        /// The recordings handed in by the caller; only LoadData reads it.
        /// </summary>
        private List<IRecordingMedia> voicememoList = null;
        private PrivacyKindListItem owner = null;
        /// <summary>
        /// Recordings whose tiles are both visible and checked; its count against the visible item
        /// count sets the owner's check state.
        /// </summary>
        private List<IRecordingMedia> checkedList = null;
        /// <summary>
        /// Every tile built by LoadData, in display order; search filters from this list rather
        /// than from the view, so tiles hidden by a search can come back.
        /// </summary>
        private List<VoiceMemoListItem> fullVoicememoList = null;

        IContainer components;
        private GPanel gPanel2;
        private GPhotoView voicememoListView;
        private PrivacySearchBar brSearchBar;
        private SearchEmptyTipControl searchEmptyTipControl;
        private GPanel gPanel1;

        public VoiceMemoWizardPage(PrivacyKindListItem owner , List<IRecordingMedia> voicememoList)
        {
            InitializeComponent();
            this.owner = owner;
            this.voicememoList = voicememoList;
            // Kept false while the page lives, so tiles removed by a search Clear can be re-added
            // later; Dispose sets it to true before its own Clear.
            this.voicememoListView.DisposeRemovedItem = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.InitPhotoViews();
            owner.CheckedChanged += new EventHandler(owner_CheckedChanged);
            this.searchEmptyTipControl.Visible = false;
        }

        private void InitPhotoViews()
        {
            this.voicememoListView.ThumbnailSize = ThumbnailSize.Extra_Large;
            this.voicememoListView.SizeMode = GPhotoSizeMode.FixedSize;
            // Scales a 120-pixel thumbnail by screen density, multiplying before dividing to keep
            // integer precision: at 144 ppi this gives 120*144/96 = 180.
            this.voicememoListView.ThumbSize = new System.Drawing.Size(120 * SkinUtils.PixelsPerInch / 96, 120 * SkinUtils.PixelsPerInch / 96);
            this.voicememoListView.View = System.Windows.Forms.View.LargeIcon;
            this.voicememoListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.voicememoListView.HeaderStyle = ColumnHeaderStyle.None;
            this.voicememoListView.HighlightForeColor = this.voicememoListView.HighlightNoFocusForeColor = this.voicememoListView.HotlightForeColor =
            this.voicememoListView.HighlightNoFocusBackColor = this.voicememoListView.HighlightBackColor = this.voicememoListView.HotlightBackColor = Color.Transparent;
            this.voicememoListView.FullLastColumnWidth = true;
        }

        public void LoadData()
        {
            this.checkedList = new List<IRecordingMedia>();
            this.voicememoListView.BeginUpdate();
            this.fullVoicememoList = new List<VoiceMemoListItem>();
            try
            {
                foreach (IRecordingMedia photo in this.voicememoList)
                {
                    VoiceMemoListItem item = new VoiceMemoListItem(photo);
                    // When the owner is already checked, every tile starts checked and its
                    // recording is added, so checkedList matches the visible count from the start.
                    if (owner.Checked)
                    {
                        item.Checked = true;
                        this.checkedList.Add(photo);
                    }
                    // Recovered recordings are inserted at the front, so they end up first in
                    // reverse input order: recovered A then B gives B, A, followed by the others
                    // in order.
                    if (photo.IsRecovered())
                    {
                        this.voicememoListView.Items.Insert(0, item);
                        this.fullVoicememoList.Insert(0, item);
                    }
                    else
                    {
                        this.voicememoListView.Items.Add(item);
                        this.fullVoicememoList.Add(item);
                    }
                }
            }
            finally
            {
                // EndUpdate runs even if building a tile throws, so the view is not left
                // suspended.
                this.voicememoListView.EndUpdate();
            }
            this.voicememoListView.SelectedIndex = 0;
        }

        void owner_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateMediaItemState(owner.Checked);
        }

        /// <summary>
        /// The ItemCheck handler is detached while each tile is set, so photoView_ItemCheck does
        /// not copy states across the selection or recompute the owner's state mid-change. Only
        /// visible tiles are changed, and tiles hidden by a search keep their old Checked value.
        /// </summary>
        private void UpdateMediaItemState(bool parentChecked)
        {
            this.checkedList.Clear();
            this.voicememoListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
            foreach (VoiceMemoListItem item in this.voicememoListView.Items)
            {
                item.Checked = parentChecked;
                if (item.Checked)
                    this.checkedList.Add(item.VoiceMemo);
            }
            this.voicememoListView.ItemCheck += new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
        }

        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchFactor = this.brSearchBar.SearchText;
            List<VoiceMemoListItem> matchedList = new List<VoiceMemoListItem>();
            // Empty or whitespace-only text restores every tile.
            if (string.IsNullOrEmpty(searchFactor.Trim()) == true)
                matchedList.AddRange(this.fullVoicememoList);
            else
            {
                foreach (VoiceMemoListItem item in this.fullVoicememoList)
                {
                    if (CommonNewUtil.IsStringMatch(item.VoiceMemo.FileName, searchFactor))
                    {
                        matchedList.Add(item);
                    }
                }
            }

            // checkedList is rebuilt from the tiles that stay visible, so hidden checked tiles
            // drop out of it but keep their Checked flag, and they count again once they reappear.
            this.checkedList.Clear();
            this.voicememoListView.BeginUpdate();
            this.voicememoListView.Items.Clear();
            try
            {
                foreach (VoiceMemoListItem item in matchedList)
                {
                    // With AllowFilter false (the designer setting) or IsShowAllData, every match
                    // is shown; otherwise only recovered recordings pass.
                    if (this.brSearchBar.AllowFilter == false || this.brSearchBar.IsShowAllData || item.VoiceMemo.IsRecovered())
                    {
                        if (item.Checked) this.checkedList.Add(item.VoiceMemo);
                        this.voicememoListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                this.voicememoListView.EndUpdate();
            }
            // No visible tile shows the tip, and UpdateCheckboxState then disables the owner's
            // check box.
            this.searchEmptyTipControl.Visible = (this.voicememoListView.Items.Count == 0);
            this.UpdateCheckboxState();
        }

        /// <summary>
        /// When the clicked tile is part of the selection, its new Checked value is copied to every
        /// selected tile, with the handler detached so those assignments do not re-enter. Each
        /// selected tile, including the clicked one, is then synced into checkedList.
        /// </summary>
        void photoView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            VoiceMemoListItem item = e.Item as VoiceMemoListItem;
            if (this.voicememoListView.SelectedItems.Contains(e.Item))
            {
                this.voicememoListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
                foreach (VoiceMemoListItem selectedItem in this.voicememoListView.SelectedItems)
                {
                    if(selectedItem != item)
                        selectedItem.Checked = item.Checked;
                    this.UpdateItemCheckState(selectedItem);
                }
                this.voicememoListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
            }
            else
                this.UpdateItemCheckState(item);
            this.UpdateCheckboxState();
        }

        /// <summary>
        /// Maps counts to the owner's state: 5 of 5 checked gives Checked, 0 of 5 gives Unchecked,
        /// and 3 of 5 gives Indeterminate. An empty view disables the owner's check box and clears
        /// it.
        /// </summary>
        private void UpdateCheckboxState()
        {
            if (this.voicememoListView.Items.Count == 0)
            {
                owner.CheckBoxEnable = false;
                owner.CheckState = CheckState.Unchecked;
                return;
            }
            owner.CheckBoxEnable = true;
            if (this.checkedList.Count == this.voicememoListView.Items.Count)
                owner.CheckState = CheckState.Checked;
            else if (this.checkedList.Count == 0)
                owner.CheckState = CheckState.Unchecked;
            else
                owner.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// The Contains test keeps duplicates out, and Remove does nothing for an absent recording.
        /// A null item, when e.Item is not a VoiceMemoListItem, is ignored.
        /// </summary>
        private void UpdateItemCheckState(VoiceMemoListItem item)
        {
            if (item != null && item.VoiceMemo != null)
            {
                if (item.Checked)
                {
                    if(this.checkedList.Contains(item.VoiceMemo) == false) this.checkedList.Add(item.VoiceMemo);
                }
                else
                    this.checkedList.Remove(item.VoiceMemo);
            }
        }

        private void photoView_MouseEnter(object sender, EventArgs e)
        {
            // The vertical scroll bar appears only while the pointer is over the list; MouseLeave
            // hides it again.
            this.voicememoListView.ScrollBars = GScrollBars.Vertical;
        }

        private void photoView_MouseLeave(object sender, EventArgs e)
        {
            this.voicememoListView.ScrollBars = GScrollBars.None;
        }

        private void photoView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every visible tile.
            if (e.Control && e.KeyCode == Keys.A)
                this.voicememoListView.SelectAll();
        }

        /// <summary>
        /// Returns the live list rather than a copy, so it reflects later check and search changes.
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
        /// Counts only the tiles visible after filtering, not the full set.
        /// </summary>
        public int TotalCount
        {
            get { return this.voicememoListView.Items.Count; }
        }

        #region Override Dispose method
        /// <summary>
        /// Release unmanaged resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Switching disposal on before clearing lets the view dispose the tiles it still
                // holds; any exception is swallowed so that components and the base class are
                // still disposed.
                this.voicememoListView.DisposeRemovedItem = true;
                this.voicememoListView.Items.Clear();
            }
            catch
            {
            }

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region VS auto generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gPanel2 = new WUL.Ctrls.GPanel();
            this.brSearchBar = new GALTENEX.UI.iOS.PrivacyErase.PrivacySearchBar();
            this.gPanel1 = new WUL.Ctrls.GPanel();
            this.voicememoListView = new WUL.Ctrls.GPhotoView();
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
            this.brSearchBar.AllowFilter = false;
            this.brSearchBar.AllowSearch = true;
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
            this.gPanel1.GControls.Add(this.voicememoListView);
            this.gPanel1.Location = new System.Drawing.Point(0, 50);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.gPanel1.Size = new System.Drawing.Size(860, 520);
            // 
            // voicememoListView
            // 
            this.voicememoListView.AlwaysShowCover = true;
            this.voicememoListView.BackColor = System.Drawing.Color.Transparent;
            this.voicememoListView.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.voicememoListView.BorderSelect = true;
            this.voicememoListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.voicememoListView.CheckBoxes = true;
            this.voicememoListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voicememoListView.EvenLineColor = System.Drawing.Color.White;
            this.voicememoListView.FixedItemSize = 60;
            this.voicememoListView.FloatScrollBar = true;
            this.voicememoListView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.voicememoListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.voicememoListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(255)))));
            this.voicememoListView.FullLastColumnWidth = true;
            this.voicememoListView.FullZebras = false;
            this.voicememoListView.GridLines = WUL.Ctrls.ListViewGridLines.Horizontal;
            this.voicememoListView.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.voicememoListView.HeaderHeight = 33;
            this.voicememoListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.voicememoListView.HideLabels = true;
            this.voicememoListView.HighlightBackColor = System.Drawing.Color.Transparent;
            this.voicememoListView.HighlightForeColor = System.Drawing.Color.Transparent;
            this.voicememoListView.HighlightNoFocusBackColor = System.Drawing.Color.Transparent;
            this.voicememoListView.HighlightNoFocusForeColor = System.Drawing.Color.Transparent;
            this.voicememoListView.HotlightBackColor = System.Drawing.Color.Transparent;
            this.voicememoListView.HotlightForeColor = System.Drawing.Color.Transparent;
            this.voicememoListView.IconSpacing = new System.Drawing.Size(13, 12);
            this.voicememoListView.LineScroll = false;
            this.voicememoListView.Location = new System.Drawing.Point(20, 0);
            this.voicememoListView.Margin = new System.Windows.Forms.Padding(0);
            this.voicememoListView.Name = "voicememoListView";
            this.voicememoListView.OddLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.voicememoListView.OutlineColor = System.Drawing.Color.Empty;
            this.voicememoListView.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.voicememoListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.voicememoListView.ShowZebras = true;
            this.voicememoListView.Size = new System.Drawing.Size(840, 520);
            this.voicememoListView.SizeMode = WUL.Ctrls.GPhotoSizeMode.FixedSize;
            this.voicememoListView.TabIndex = 3;
            this.voicememoListView.TabStop = true;
            this.voicememoListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
            this.voicememoListView.MouseEnter += new System.EventHandler(this.photoView_MouseEnter);
            this.voicememoListView.MouseLeave += new System.EventHandler(this.photoView_MouseLeave);
            this.voicememoListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.photoView_KeyDown);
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
            // VoiceMemoWizardPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.GControls.Add(this.gPanel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VoiceMemoWizardPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.gPanel2.ResumeLayout(false);
            this.gPanel2.PerformLayout();
            this.gPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
