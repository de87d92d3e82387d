/*
 * Lists chat attachments as thumbnail tiles that can be searched and checked. It keeps
 * checkedList, the checked attachments among the tiles on show, in step with the owner row's
 * three-state checkbox in both directions. LoadData builds the items and creates checkedList and
 * fullAttachList, which the search and check handlers use. Searching swaps items in and out of the
 * view while fullAttachList keeps every item. Removed items are not disposed until the page itself
 * is disposed, so they can come back with their check state intact.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using GALTENEX.UI.Utils;
    using WUL.Core;
    using WUL.Ctrls;
    using WUL.Forms;
    using WUL.Localization;
    using ZALRELIN.Device;

    [ToolboxItem(false)]
    internal class WhatsAppAttachWizardPage : GWizardPage, IBRWizardPage
    {
        /// <summary>
        /// Source attachments, read once by LoadData.
        /// </summary>
        private List<IAttachment> attachList;
        private PrivacyKindListItem owner;
        /// <summary>
        /// Attachments checked among the items now in the view. It is rebuilt on every search, so
        /// checked items hidden by a filter drop out.
        /// </summary>
        private List<IAttachment> checkedList;
        /// <summary>
        /// Every item created by LoadData, in display order, whatever the current filter.
        /// </summary>
        private List<WhatsAppAttachListItem> fullAttachList;
        private IContainer components;
        private GPanel gPanel2;
        private GPhotoView whatsAppAttachListView;
        private PrivacySearchBar brSearchBar;
        private SearchEmptyTipControl searchEmptyTipControl;
        private GPanel gPanel1;

        public WhatsAppAttachWizardPage(PrivacyKindListItem owner, List<IAttachment> attachList)
        {
            this.InitializeComponent();
            this.owner = owner;
            this.attachList = attachList;
            // Items removed by filtering must survive to be shown again, so the view must not
            // dispose them.
            this.whatsAppAttachListView.DisposeRemovedItem = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.InitPhotoViews();
            this.owner.CheckedChanged += new EventHandler(this.owner_CheckedChanged);
            this.searchEmptyTipControl.Visible = false;
        }

        private void InitPhotoViews()
        {
            this.whatsAppAttachListView.ThumbnailSize = ThumbnailSize.Custom;
            this.whatsAppAttachListView.SizeMode = GPhotoSizeMode.Zoom;
            // Scales 120 pixels by PixelsPerInch / 96 with integer division; at 144 this gives 120
            // * 144 / 96 = 180.
            this.whatsAppAttachListView.ThumbSize = new Size((120 * SkinUtils.PixelsPerInch) / 0x60, (120 * SkinUtils.PixelsPerInch) / 0x60);
            this.whatsAppAttachListView.View = View.LargeIcon;
            this.whatsAppAttachListView.BorderStyle = BorderStyle.None;
            this.whatsAppAttachListView.HeaderStyle = ColumnHeaderStyle.None;
            GPhotoView view = this.whatsAppAttachListView;
            // Makes every highlight and hotlight colour transparent, so only the borders the items
            // paint themselves show state.
            Color transparent = this.whatsAppAttachListView.HighlightForeColor = this.whatsAppAttachListView.HotlightForeColor = Color.Transparent;
            view.HighlightNoFocusForeColor = transparent;
            GPhotoView view2 = this.whatsAppAttachListView;
            transparent = this.whatsAppAttachListView.HighlightNoFocusBackColor = Color.Transparent;
            view2.HighlightBackColor = transparent;
            this.whatsAppAttachListView.HotlightBackColor = Color.Transparent;
            this.whatsAppAttachListView.FullLastColumnWidth = true;
        }

        public void LoadData()
        {
            this.checkedList = new List<IAttachment>();
            this.fullAttachList = new List<WhatsAppAttachListItem>();
            this.whatsAppAttachListView.BeginUpdate();
            try
            {
                foreach (IAttachment attachment in this.attachList)
                {
                    WhatsAppAttachListItem item = new WhatsAppAttachListItem(attachment);
                    // When the owner row is already checked, each new item starts checked and is
                    // recorded.
                    if (this.owner.Checked)
                    {
                        item.Checked = true;
                        this.checkedList.Add(attachment);
                    }
                    // Recovered attachments go to the front of the view and of fullAttachList in
                    // reverse arrival order. For example, recovered A then B ends up as B, A,
                    // followed by the rest in source order.
                    if (IRecoveryDataItemHelper.IsRecovered(attachment))
                    {
                        this.whatsAppAttachListView.Items.Insert(0, item);
                        this.fullAttachList.Insert(0, item);
                    }
                    else
                    {
                        this.whatsAppAttachListView.Items.Add(item);
                        this.fullAttachList.Add(item);
                    }
                }
            }
            finally
            {
                this.whatsAppAttachListView.EndUpdate();
            }
            this.whatsAppAttachListView.SelectedIndex = 0;
        }

        private void owner_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateMediaItemState(this.owner.Checked);
        }

        /// <summary>
        /// Applies the owner's state only to the items now in the view. Items hidden by a filter
        /// keep their own state.
        /// </summary>
        private void UpdateMediaItemState(bool parentChecked)
        {
            this.checkedList.Clear();
            // Detaches photoView_ItemCheck during the bulk change, so per-item check events cannot
            // feed back into checkedList or the owner's checkbox.
            this.whatsAppAttachListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
            foreach (WhatsAppAttachListItem item in this.whatsAppAttachListView.Items)
            {
                item.Checked = parentChecked;
                if (item.Checked)
                {
                    this.checkedList.Add(item.Attach);
                }
            }
            this.whatsAppAttachListView.ItemCheck += new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
        }

        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchText = this.brSearchBar.SearchText;
            List<WhatsAppAttachListItem> list = new List<WhatsAppAttachListItem>();
            // Blank or whitespace-only text keeps every item. Otherwise IsStringMatch tests the
            // attachment FileName only, not the Title fallback an item may display.
            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                list.AddRange(this.fullAttachList);
            }
            else
            {
                foreach (WhatsAppAttachListItem item in this.fullAttachList)
                {
                    if (CommonNewUtil.IsStringMatch(item.Attach.FileName, searchText))
                    {
                        list.Add(item);
                    }
                }
            }
            this.checkedList.Clear();
            this.whatsAppAttachListView.BeginUpdate();
            this.whatsAppAttachListView.Items.Clear();
            try
            {
                foreach (WhatsAppAttachListItem item2 in list)
                {
                    // Unless the bar's show-all option is on, only recovered attachments pass.
                    // checkedList is rebuilt from the items that pass.
                    if (this.brSearchBar.IsShowAllData || IRecoveryDataItemHelper.IsRecovered(item2.Attach))
                    {
                        if (item2.Checked)
                        {
                            this.checkedList.Add(item2.Attach);
                        }
                        this.whatsAppAttachListView.Items.Add(item2);
                    }
                }
            }
            finally
            {
                this.whatsAppAttachListView.EndUpdate();
            }
            // The empty-result tip shows whenever neither filter leaves an item.
            this.searchEmptyTipControl.Visible = this.whatsAppAttachListView.Items.Count == 0;
            this.UpdateCheckboxState();
        }

        private void photoView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            WhatsAppAttachListItem item = e.Item as WhatsAppAttachListItem;
            // A check change on a selected item is copied to the whole selection. The handler is
            // detached so the copies do not call it again, and each selected item updates
            // checkedList.
            if (this.whatsAppAttachListView.SelectedItems.Contains(e.Item))
            {
                this.whatsAppAttachListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
                foreach (WhatsAppAttachListItem item2 in this.whatsAppAttachListView.SelectedItems)
                {
                    if (!object.ReferenceEquals(item2, item))
                    {
                        item2.Checked = item.Checked;
                    }
                    this.UpdateItemCheckState(item2);
                }
                this.whatsAppAttachListView.ItemCheck += new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
            }
            else
            {
                this.UpdateItemCheckState(item);
            }
            this.UpdateCheckboxState();
        }

        /// <summary>
        /// Maps checkedList to the owner's checkbox. With 5 items shown, 5 checked gives Checked, 0
        /// gives Unchecked and 2 gives Indeterminate. With no items the checkbox is disabled and
        /// unchecked.
        /// </summary>
        private void UpdateCheckboxState()
        {
            if (this.whatsAppAttachListView.Items.Count == 0)
            {
                this.owner.CheckBoxEnable = false;
                this.owner.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.owner.CheckBoxEnable = true;
                if (this.checkedList.Count == this.whatsAppAttachListView.Items.Count)
                {
                    this.owner.CheckState = CheckState.Checked;
                }
                else if (this.checkedList.Count == 0)
                {
                    this.owner.CheckState = CheckState.Unchecked;
                }
                else
                {
                    this.owner.CheckState = CheckState.Indeterminate;
                }
            }
        }

        private void UpdateItemCheckState(WhatsAppAttachListItem item)
        {
            // Skips items that are not WhatsAppAttachListItem, which the 'as' cast turns into
            // null. It also avoids adding an attachment to checkedList twice.
            if ((item != null) && (item.Attach != null))
            {
                if (item.Checked)
                {
                    if (!this.checkedList.Contains(item.Attach))
                    {
                        this.checkedList.Add(item.Attach);
                    }
                }
                else
                {
                    this.checkedList.Remove(item.Attach);
                }
            }
        }

        /// <summary>
        /// Scroll bars show only while the pointer is over the view.
        /// </summary>
        private void photoView_MouseEnter(object sender, EventArgs e)
        {
            this.whatsAppAttachListView.ScrollBars = GScrollBars.Both;
        }

        private void photoView_MouseLeave(object sender, EventArgs e)
        {
            this.whatsAppAttachListView.ScrollBars = GScrollBars.None;
        }

        private void photoView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every item now in the view.
            if (e.Control && (e.KeyCode == Keys.A))
            {
                this.whatsAppAttachListView.SelectAll();
            }
        }

        /// <summary>
        /// The live list itself, which is null before LoadData runs.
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
        /// Counts only the items the current search and filter leave in view.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return this.whatsAppAttachListView.Items.Count;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Turns item disposal back on before clearing, so the items still in the view are
                // disposed with the page. Errors are swallowed so base disposal still happens.
                this.whatsAppAttachListView.DisposeRemovedItem = true;
                this.whatsAppAttachListView.Items.Clear();
            }
            catch
            {
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SearchingFactorChanged drives the search handler, which reads both SearchText and
        /// IsShowAllData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gPanel2 = new GPanel();
            this.brSearchBar = new PrivacySearchBar();
            this.gPanel1 = new GPanel();
            this.whatsAppAttachListView = new GPhotoView();
            this.searchEmptyTipControl = new SearchEmptyTipControl();
            this.gPanel2.SuspendLayout();
            this.gPanel1.SuspendLayout();
            base.SuspendLayout();
            this.gPanel2.Dock = DockStyle.Fill;
            this.gPanel2.GControls.Add(this.brSearchBar);
            this.gPanel2.GControls.Add(this.gPanel1);
            this.gPanel2.GControls.Add(this.searchEmptyTipControl);
            this.gPanel2.Location = new Point(0, 0);
            this.gPanel2.Name = "gPanel2";
            this.gPanel2.Size = new Size(860, 570);
            this.brSearchBar.AllowFilter = true;
            this.brSearchBar.AllowSearch = true;
            this.brSearchBar.Dock = DockStyle.Top;
            this.brSearchBar.LeftSpace = 20;
            this.brSearchBar.Location = new Point(0, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 20;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = true;
            this.brSearchBar.Size = new Size(860, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new EventHandler(this.brSearchBar_SearchTextChanged);
            this.gPanel1.Dock = DockStyle.Fill;
            this.gPanel1.GControls.Add(this.whatsAppAttachListView);
            this.gPanel1.Location = new Point(0, 50);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Padding = new Padding(20, 0, 0, 0);
            this.gPanel1.Size = new Size(860, 520);
            this.whatsAppAttachListView.AlwaysShowCover = true;
            this.whatsAppAttachListView.BackColor = Color.Transparent;
            this.whatsAppAttachListView.BorderColor = Color.FromArgb(0xe7, 0xe7, 0xe7);
            this.whatsAppAttachListView.BorderSelect = true;
            this.whatsAppAttachListView.BorderStyle = BorderStyle.None;
            this.whatsAppAttachListView.CheckBoxes = true;
            this.whatsAppAttachListView.Dock = DockStyle.Fill;
            this.whatsAppAttachListView.EvenLineColor = Color.White;
            this.whatsAppAttachListView.FixedItemSize = 60;
            this.whatsAppAttachListView.FloatScrollBar = true;
            this.whatsAppAttachListView.ForeColor = Color.FromArgb(0x47, 0x47, 0x47);
            this.whatsAppAttachListView.FrameSelectionBorderColor = Color.FromArgb(0, 180, 0xff);
            this.whatsAppAttachListView.FrameSelectionFillColor = Color.FromArgb(20, 0, 180, 0xff);
            this.whatsAppAttachListView.FullLastColumnWidth = true;
            this.whatsAppAttachListView.FullZebras = false;
            this.whatsAppAttachListView.GridLines = ListViewGridLines.Both;
            this.whatsAppAttachListView.GridLinesColor = Color.FromArgb(230, 230, 230);
            this.whatsAppAttachListView.HeaderHeight = 33;
            this.whatsAppAttachListView.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.whatsAppAttachListView.HideLabels = true;
            this.whatsAppAttachListView.HighlightBackColor = Color.Transparent;
            this.whatsAppAttachListView.HighlightForeColor = Color.Transparent;
            this.whatsAppAttachListView.HighlightNoFocusBackColor = Color.Transparent;
            this.whatsAppAttachListView.HighlightNoFocusForeColor = Color.Transparent;
            this.whatsAppAttachListView.HotlightBackColor = Color.Transparent;
            this.whatsAppAttachListView.HotlightForeColor = Color.Transparent;
            this.whatsAppAttachListView.IconSpacing = new Size(13, 12);
            this.whatsAppAttachListView.LineScroll = false;
            this.whatsAppAttachListView.Location = new Point(20, 0);
            this.whatsAppAttachListView.Margin = new Padding(0);
            this.whatsAppAttachListView.Name = "whatsAppAttachListView";
            this.whatsAppAttachListView.OddLineColor = Color.FromArgb(250, 250, 250);
            this.whatsAppAttachListView.OutlineColor = Color.Empty;
            this.whatsAppAttachListView.Padding = new Padding(0, 20, 0, 0);
            this.whatsAppAttachListView.SelectionMode = SelectionMode.MultiExtended;
            this.whatsAppAttachListView.ShowZebras = true;
            this.whatsAppAttachListView.Size = new Size(840, 520);
            this.whatsAppAttachListView.SizeMode = GPhotoSizeMode.Zoom;
            this.whatsAppAttachListView.TabIndex = 3;
            this.whatsAppAttachListView.TabStop = true;
            this.whatsAppAttachListView.ItemCheck += new GCustomListItemCheckEventHandler(this.photoView_ItemCheck);
            this.whatsAppAttachListView.MouseEnter += new EventHandler(this.photoView_MouseEnter);
            this.whatsAppAttachListView.MouseLeave += new EventHandler(this.photoView_MouseLeave);
            this.whatsAppAttachListView.KeyDown += new KeyEventHandler(this.photoView_KeyDown);
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new Point(217, 265);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new Size(427, 79);
            this.searchEmptyTipControl.TabStop = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.ForeColor = Color.FromArgb(0x47, 0x47, 0x47);
            base.GControls.Add(this.gPanel2);
            base.Margin = new Padding(0);
            base.Name = "WhatsAppAttachWizardPage";
            base.Size = new Size(860, 570);
            this.gPanel2.ResumeLayout(false);
            this.gPanel2.PerformLayout();
            this.gPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
