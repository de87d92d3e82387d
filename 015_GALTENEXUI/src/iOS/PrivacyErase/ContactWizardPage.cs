/*
 * A contact selection page for a privacy-erase wizard, with a checkable contact list, a search
 * filter, name sorting and a detail pane for the selected contact. LoadData copies every contact
 * from contactList into fullContactList and the list view, and creates checkedList, so it has to
 * run before any search or check handler. A search rebuilds the visible items from
 * fullContactList, and checkedList is rebuilt from the Checked flags of the visible items only.
 * Check state flows both ways: owner_CheckedChanged pushes the owner's state down, and
 * checkBoxSelect_CheckedChanged and UpdateCheckboxState push it back up through CheckedByChild and
 * CheckState. Handlers are detached whenever state is set in code, so these paths do not trigger
 * each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MobileDevice;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Ctrls.GHeader;
using WUL.Localization;
using GALTENEX.UI.iOS.Controls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// 联系人的Wizard Page
    /// </summary>
    [ToolboxItem(false)]
    class ContactWizardPage : GWizardPage, IBRWizardPage
    {
        //UI与数据分离，UI应能够刷新加载Page(清空Page)
        private PrivacyKindListItem owner;
        private IContactList contactList;
        /// <summary>
        /// Contacts checked among the items currently in the list view. It is null until LoadData
        /// creates it, and CheckedList hands out this same list, not a copy.
        /// </summary>
        private List<IContact> checkedList;
        private IContactPropertyLabelList labels;
        /// <summary>
        /// The unfiltered item set that searches start from. Its items are reused on every search,
        /// so a hidden item keeps its Checked flag until it is shown again.
        /// </summary>
        private List<ContactListItem> fullContactList; //存储全部的联系人
        private IContainer components = null;

        private GPanel contactLPannel;
        private ContactDetailControl contactDetialUIItem;
        private GCheckBox checkBoxSelect;
        private GCustomListView contactListView;
        private GHeaderItem ContactName;
        private WUL.Ctrls.GImage imgLeftLine;
        private PrivacySearchBar brSearchBar;
        private GImage imgRightLine;
        private GImage imgLeftLine1;
        private SearchEmptyTipControl searchEmptyTipControl;

        public ContactWizardPage(PrivacyKindListItem owner, IContactList contactList, IContactPropertyLabelList labels)
        {
            InitializeComponent();

            // Both a resize and a text change of the single header column go to the same shared
            // utility handler.
            this.ContactName.SizeChanged += GALTENEX.UI.Utils.CommonNewUtil.OnColumnItemSizeChanged;
            this.ContactName.TextChanged += GALTENEX.UI.Utils.CommonNewUtil.OnColumnItemSizeChanged;
            contactListView.FullLastColumnWidth = true;
            this.owner = owner;
            this.contactList = contactList;
            this.labels = labels;
            this.owner.CheckedChanged += owner_CheckedChanged;
            // Search clears the list view and re-adds items from fullContactList, so removed items
            // must not be disposed. Dispose turns this back on before the final clear.
            this.contactListView.DisposeRemovedItem = false;
        }

        private void ContactPage_Load(object sender, EventArgs e)
        {
            // Puts the select-all checkbox inside the header cell and centres it vertically. For
            // example, a 33-pixel header and the 24-pixel checkbox give y = (33-24)/2 = 4 by
            // integer division.
            this.checkBoxSelect.Parent = this.ContactName;
            this.checkBoxSelect.Location = new Point(0, (this.ContactName.Height - checkBoxSelect.Height) / 2);
            this.searchEmptyTipControl.Visible = false;
            this.ContactName.Text = ML.GetText("INF_Content", "Content");
        }

        //与分类(总节点)状态同步，分类的状态变化，相应联系人的状态跟着变(父影响子)
        private void owner_CheckedChanged(object sender, EventArgs e)
        {
            // Item states are set first. The header checkbox is then set with its handler
            // detached, so checkBoxSelect_CheckedChanged does not write CheckedByChild back to the
            // owner and loop.
            UpdateSubItemsState(owner.Checked);
            this.checkBoxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
            this.checkBoxSelect.Checked = owner.Checked;
            this.checkBoxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
        }

        void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            // A user click on the header checkbox applies to the visible items and is then
            // reported to the owner.
            UpdateSubItemsState(checkBoxSelect.Checked);
            this.owner.CheckedByChild = checkBoxSelect.Checked;
        }

        //更新子项状态(实际显示在界面上的)
        private void UpdateSubItemsState(bool parentChecked)
        {
            // Only items in the list view are touched. Items hidden by a search keep their own
            // Checked flags and are not added to checkedList. ItemCheck is detached so the
            // per-item handler does not run for each assignment.
            checkedList.Clear();
            contactListView.ItemCheck -= contactListView_ItemCheck;
            foreach (ContactListItem item in contactListView.Items)
            {
                item.Checked = parentChecked;
                if (item.Checked)
                {
                    checkedList.Add(item.Contact);
                }
            }

            contactListView.ItemCheck += contactListView_ItemCheck;
        }

        //显示Page数据
        public void LoadData()
        {
            // Shows the owner's state on the header checkbox without firing its handler.
            this.checkBoxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
            this.checkBoxSelect.Checked = owner.Checked;
            this.checkBoxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
            this.contactDetialUIItem.Reset();
            // Both lists are replaced here, which is what lets CheckedList and search work
            // afterwards.
            this.fullContactList = new List<ContactListItem>();
            this.checkedList = new List<IContact>();
            contactListView.BeginUpdate();
            try
            {
                foreach (IContact contact in contactList)
                {
                    ContactListItem item = new ContactListItem(contact);
                    // When the owner is checked on load, every contact starts checked and is
                    // counted in checkedList.
                    if (owner.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(contact);
                    }

                    // Recovered contacts are inserted at index 0, so they come before the rest in
                    // reverse order of enumeration. Recovered A then B gives B, A, followed by the
                    // others in their original order.
                    if (IRecoveryDataItemHelper.IsRecovered(contact))
                    {
                        contactListView.Items.Insert(0, item);
                        this.fullContactList.Insert(0, item);
                    }
                    else
                    {
                        contactListView.Items.Add(item);
                        this.fullContactList.Add(item);
                    }
                }
            }
            finally
            {
                // EndUpdate sits in finally so the list repaints even if building an item throws.
                contactListView.EndUpdate();
            }

            contactListView.Focus();
            // Clearing, then selecting the first item, gives arrow keys a starting point. It also
            // fills the detail pane with that item's contact.
            contactListView.ClearSelected(); //可以清空SelectedIndex
            contactListView.SelectedIndex = -1;
            contactListView.Items[0].Selected = true; //上下键选中后可以触发SelectedIndexChanged)
            ContactListItem item1 = contactListView.Items[0] as ContactListItem;
            contactDetialUIItem.LoadContact(item1.Contact, labels);
        }

        #region Search
        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchText = brSearchBar.SearchText;
            List<ContactListItem> searchedData = new List<ContactListItem>();
            // Blank or whitespace-only text shows everything. Any other text is passed untrimmed
            // to IsMatch.
            if (string.IsNullOrEmpty(searchText.Trim()))
            {
                // add all data
                searchedData.AddRange(this.fullContactList);
            }
            else
            {
                //显示满足搜索条件的那些
                foreach (ContactListItem item in fullContactList)
                {
                    if (this.IsMatch(item.Contact, searchText))
                    {
                        searchedData.Add(item);
                    }
                }
            }

            //先清空(checkBox不用在这里显示修改)
            checkedList.Clear();
            // The visible list is rebuilt from the filtered items. checkedList is refilled from
            // flags that survived earlier filters, so checks persist across searches.
            this.contactListView.BeginUpdate();
            this.contactListView.Items.Clear();
            try
            {
                foreach (ContactListItem item in searchedData)
                {
                    //ShowAllData更灵活
                    if (brSearchBar.IsShowAllData || IRecoveryDataItemHelper.IsRecovered(item.Contact))
                    {
                        if (item.Checked)
                        {
                            checkedList.Add(item.Contact);
                        }
                        this.contactListView.Items.Add(item);
                    }
                }
            }
            finally
            {
                this.contactListView.EndUpdate();
            }

            // Selects the first remaining item and shows its details. With no matches, the detail
            // pane is reset instead.
            if (this.contactListView.Items.Count > 0)
            {
                contactListView.ClearSelected(); //可以清空SelectedIndex
                contactListView.SelectedIndex = -1;
                this.contactListView.Items[0].Selected = true; //上下键选中后可以触发SelectedIndexChanged)
                contactDetialUIItem.LoadContact((this.contactListView.Items[0] as ContactListItem).Contact, labels);
            }
            else
            {
                this.contactDetialUIItem.Reset();
            }

            // Shows the empty tip only when the filter leaves no items. UpdateCheckboxState then
            // recomputes the header and owner states for the new visible set.
            this.searchEmptyTipControl.Visible = this.contactListView.Items.Count == 0;
            UpdateCheckboxState();
        }
        #endregion Search

        #region ListBox Event

        private void contactListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            // If the toggled item is part of the current selection, its new state is copied to
            // every selected item as a bulk check. The handler is detached so those assignments do
            // not re-enter it.
            ContactListItem item = e.Item as ContactListItem;
            // Multi Selected && Checked
            if (contactListView.SelectedItems.Contains(item))
            {
                this.contactListView.ItemCheck -= new WUL.Ctrls.GCustomListItemCheckEventHandler(this.contactListView_ItemCheck);
                foreach (ContactListItem it in contactListView.SelectedItems)
                {
                    if (it != item)
                    {
                        it.Checked = item.Checked;
                    }
                    UpdateItemCheckState(it);
                }
                this.contactListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.contactListView_ItemCheck);
            }
            else
            {
                UpdateItemCheckState(item);
            }
            // Runs after every item toggle so the header and owner reflect the new count.
            UpdateCheckboxState();
        }

        /// <summary>
        /// Derives a tri-state header value from checkedList against the visible item count. With 5
        /// items, 5 checked gives Checked, 0 gives Unchecked, and 2 gives Indeterminate. An empty
        /// list disables the checkbox on both the page and the owner. The handler is detached so
        /// these assignments do not overwrite item states through UpdateSubItemsState, and the
        /// final CheckState is copied to the owner.
        /// </summary>
        private void UpdateCheckboxState()
        {
            this.checkBoxSelect.CheckedChanged -= checkBoxSelect_CheckedChanged;
            if (contactListView.Items.Count == 0)
            {
                checkBoxSelect.Checked = false;
                this.checkBoxSelect.Enabled = owner.CheckBoxEnable = false;
            }
            else
            {
                this.checkBoxSelect.Enabled = owner.CheckBoxEnable = true;
                // Check all?
                if (checkedList.Count == contactListView.Items.Count)
                {
                    checkBoxSelect.Checked = true;
                }
                // Check none?
                else if (checkedList.Count == 0)
                {
                    checkBoxSelect.Checked = false;
                }
                // Indeterminate
                else
                {
                    checkBoxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            this.checkBoxSelect.CheckedChanged += checkBoxSelect_CheckedChanged;
            this.owner.CheckState = checkBoxSelect.CheckState;
        }

        /// <summary>
        /// Keeps checkedList free of duplicates by adding only absent contacts. Removing a contact
        /// that is not there leaves the list unchanged, and a null item is ignored.
        /// </summary>
        private void UpdateItemCheckState(ContactListItem item)
        {
            if (item != null)
            {
                if (item.Checked)
                {
                    if (!checkedList.Contains(item.Contact))
                    {
                        checkedList.Add(item.Contact);
                    }
                }
                else
                {
                    checkedList.Remove(item.Contact);
                }
            }
        }

        public ICollection CheckedList
        {
            get { return checkedList; }
        }

        private void contactListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as-casts yield null when nothing is selected, and then the detail pane keeps its
            // current content.
            ContactListItem item = (sender as GCustomListView).SelectedItem as ContactListItem;
            if (item != null)
            {
                contactDetialUIItem.LoadContact(item.Contact, this.labels);
            }
        }

        private void contactListView_MouseEnter(object sender, EventArgs e)
        {
            // Scroll bars are shown only while the pointer is over the list.
            this.contactListView.ScrollBars = GScrollBars.Both;
        }

        private void contactListView_MouseLeave(object sender, EventArgs e)
        {
            this.contactListView.ScrollBars = GScrollBars.None;
        }

        private void contactListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A is handled on key up and selects every visible item.
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.contactListView.SelectAll();
            }
        }

        #endregion ListBox Event

        #region Sorting

        private void ContactName_Click(object sender, EventArgs e)
        {
            GHeaderItem clickedItem = sender as GHeaderItem;
            // Clicks cycle None or Descending to Ascending, and Ascending to Descending. Only the
            // list view is sorted; fullContactList keeps load order, so the next search restores
            // that order.
            if (clickedItem.SortDirection == SortOrder.Descending || clickedItem.SortDirection == SortOrder.None)
            {
                clickedItem.SortDirection = SortOrder.Ascending;
            }
            else
            {
                clickedItem.SortDirection = SortOrder.Descending;
            }
            contactListView.Sort(new SortContacts(clickedItem.SortDirection));
        }

        //当列改变排序后，将其他列排序设为None
        private void contactListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Resets every other column's sort indicator. This page has a single column.
            foreach (GHeaderItem item in contactListView.Columns)
            {
                if (item.Index != e.Column)
                {
                    item.SortDirection = SortOrder.None;
                }
            }
        }

        class SortContacts : IComparer
        {
            private SortOrder sortOrder; //用于控制排序规则(Asc or Desc)

            public SortContacts(SortOrder sortOrder)
            {
                this.sortOrder = sortOrder;
            }

            #region IComparer Members

            /// <summary>
            /// Orders items by case-insensitive ordinal comparison of ContactName. A contact whose
            /// FullName is null or empty compares as "", so it sorts first when ascending.
            /// Descending swaps the operands instead of negating the result, and any non-zero
            /// result is normalised to -1 or 1. For example, "alice" against "Bob" ascending gives
            /// -1, and descending gives 1.
            /// </summary>
            public int Compare(object x, object y)
            {
                ContactListItem item1 = x as ContactListItem;
                ContactListItem item2 = y as ContactListItem;

                IContact contact1 = item1.Contact;
                IContact contact2 = item2.Contact;

                string savedStr1 = string.Empty;
                string savedStr2 = string.Empty;

                savedStr1 = contact1.FullName;
                savedStr2 = contact2.FullName;
                savedStr1 = string.IsNullOrEmpty(savedStr1) ? "" : item1.ContactName;
                savedStr2 = string.IsNullOrEmpty(savedStr2) ? "" : item2.ContactName;

                //反过来
                if (this.sortOrder == SortOrder.Descending)
                {
                    string temp = savedStr1;
                    savedStr1 = savedStr2;
                    savedStr2 = temp;
                }
                int result = string.Compare(savedStr1, savedStr2, StringComparison.OrdinalIgnoreCase);
                if (result != 0)
                {
                    if (result < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }

                return result;
            }
            #endregion
        }

        #endregion Sorting
        #region IBRWizardPage Members

        /// <summary>
        /// The wizard shows this control itself as the page.
        /// </summary>
        public GWizardPage Page
        {
            get { return this; }
        }

        // for privacy report
        public int TotalCount
        {
            // Counts visible items, so the figure follows the current search filter.
            get { return contactListView.Items.Count; }
        }
        #endregion

        /// <summary>
        /// 是否匹配指定的contact的关键字
        /// </summary>
        /// <param name="contact">目标联系人</param>
        /// <param name="searchText">查询关键字</param>
        /// <returns></returns>
        private bool IsMatch(IContact contact, string searchText)
        {
            // Tests fields in order and returns on the first match: full name, each address part,
            // emails, IM addresses, notes, organisation fields, phone numbers, SIP entries,
            // websites and nicknames. Whether a field matches is decided by
            // CommonNewUtil.IsStringMatch.
            if (CommonNewUtil.IsStringMatch(contact.FullName, searchText))
            {
                return true;
            }
            // address
            foreach (IAddressProperty property in contact.Addresses)
            {
                if (CommonNewUtil.IsStringMatch(property.Address, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.City, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.Country, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.Province, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.Street, searchText))
                {
                    return true;
                }
            }

            // email
            foreach (IContactNormalProperty property in contact.Emails)
            {
                if (CommonNewUtil.IsStringMatch(property.Value, searchText))
                {
                    return true;
                }
            }

            // im
            foreach (IContactIMProperty property in contact.IMAddresses)
            {
                // IM properties are read through the IContactNormalProperty interface to get their
                // Value.
                if (CommonNewUtil.IsStringMatch(((IContactNormalProperty)property).Value, searchText))
                {
                    return true;
                }
            }

            // note
            foreach (IContactStringProperty property in contact.Notes)
            {
                if (CommonNewUtil.IsStringMatch(property.Value, searchText))
                {
                    return true;
                }
            }

            // org
            foreach (IOrganizationProperty property in contact.Organizations)
            {
                if (CommonNewUtil.IsStringMatch(property.Company, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.Department, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.Job, searchText))
                {
                    return true;
                }
                if (CommonNewUtil.IsStringMatch(property.Title, searchText))
                {
                    return true;
                }
            }

            // phone numbers
            foreach (IContactNormalProperty property in contact.PhoneNumbers)
            {
                if (CommonNewUtil.IsStringMatch(property.Value, searchText))
                {
                    return true;
                }
            }

            // sip
            foreach (IContactNormalProperty property in contact.Sips)
            {
                if (CommonNewUtil.IsStringMatch(property.Value, searchText))
                {
                    return true;
                }
            }

            // website
            foreach (IContactNormalProperty property in contact.Websites)
            {
                if (CommonNewUtil.IsStringMatch(property.Value, searchText))
                {
                    return true;
                }
            }

            foreach (IContactStringProperty property in contact.NickNames)
            {
                if (CommonNewUtil.IsStringMatch(property.Value, searchText))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Lets the list view dispose items again, then clears them. Any exception here is
                // swallowed so the rest of disposal still runs.
                this.contactListView.DisposeRemovedItem = true;
                this.contactListView.Items.Clear();// 设置这里的清空操作要先于Component.Dispose
            }
            catch
            {
                
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Base disposal runs last, after the items and designer components are released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.contactLPannel = new WUL.Ctrls.GPanel();
            this.brSearchBar = new GALTENEX.UI.iOS.PrivacyErase.PrivacySearchBar();
            this.imgRightLine = new WUL.Ctrls.GImage();
            this.imgLeftLine1 = new WUL.Ctrls.GImage();
            this.contactListView = new WUL.Ctrls.GCustomListView();
            this.ContactName = new WUL.Ctrls.GHeader.GHeaderItem();
            this.contactDetialUIItem = new GALTENEX.UI.iOS.PrivacyErase.ContactDetailControl();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.imgLeftLine = new WUL.Ctrls.GImage();
            this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
            this.contactLPannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLeftLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLeftLine)).BeginInit();
            this.SuspendLayout();
            // 
            // contactLPannel
            // 
            this.contactLPannel.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.contactLPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactLPannel.GControls.Add(this.brSearchBar);
            this.contactLPannel.GControls.Add(this.imgRightLine);
            this.contactLPannel.GControls.Add(this.imgLeftLine1);
            this.contactLPannel.GControls.Add(this.contactListView);
            this.contactLPannel.GControls.Add(this.contactDetialUIItem);
            this.contactLPannel.GControls.Add(this.checkBoxSelect);
            this.contactLPannel.GControls.Add(this.imgLeftLine);
            this.contactLPannel.GControls.Add(this.searchEmptyTipControl);
            this.contactLPannel.Location = new System.Drawing.Point(0, 0);
            this.contactLPannel.Name = "contactLPannel";
            this.contactLPannel.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.contactLPannel.Size = new System.Drawing.Size(860, 570);
            this.contactLPannel.TabIndex = 1;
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
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new System.EventHandler(this.brSearchBar_SearchTextChanged);
            // 
            // imgRightLine
            // 
            this.imgRightLine.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.imgRightLine.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgRightLine.Location = new System.Drawing.Point(839, 50);
            this.imgRightLine.Name = "imgRightLine";
            this.imgRightLine.Size = new System.Drawing.Size(1, 520);
            // 
            // imgLeftLine1
            // 
            this.imgLeftLine1.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.imgLeftLine1.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgLeftLine1.Location = new System.Drawing.Point(20, 50);
            this.imgLeftLine1.Name = "imgLeftLine1";
            this.imgLeftLine1.Size = new System.Drawing.Size(1, 520);
            // 
            // contactListView
            // 
            this.contactListView.BackColor = System.Drawing.Color.Transparent;
            this.contactListView.Columns.AddRange(new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.ContactName});
            this.contactListView.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.contactListView.BorderSelect = true;
            this.contactListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contactListView.CheckBoxes = true;
            this.contactListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.contactListView.EvenLineColor = System.Drawing.Color.White;
            this.contactListView.FixedItemSize = 60;
            this.contactListView.FloatScrollBar = true;
            this.contactListView.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.contactListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(0, 180, 255);
            this.contactListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.contactListView.FullLastColumnWidth = true;
            this.contactListView.GridLines = WUL.Ctrls.ListViewGridLines.Horizontal;
            this.contactListView.GridLinesColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.contactListView.HeaderHeight = 33;
            this.contactListView.HighlightBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.contactListView.HighlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.contactListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.contactListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.contactListView.HotlightBackColor = System.Drawing.Color.FromArgb(247, 250, 253);
            this.contactListView.HotlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.contactListView.Location = new System.Drawing.Point(21, 50);
            this.contactListView.Margin = new System.Windows.Forms.Padding(0);
            this.contactListView.Name = "contactListView";
            this.contactListView.OddLineColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.contactListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.contactListView.ShowZebras = true;
            this.contactListView.Size = new System.Drawing.Size(317, 520);
            this.contactListView.TabIndex = 4;
            this.contactListView.TabStop = true;
            this.contactListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.contactListView_ColumnClick);
            this.contactListView.SelectedIndexChanged += new System.EventHandler(this.contactListView_SelectedIndexChanged);
            this.contactListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler(this.contactListView_ItemCheck);
            this.contactListView.MouseEnter += new System.EventHandler(this.contactListView_MouseEnter);
            this.contactListView.MouseLeave += new System.EventHandler(this.contactListView_MouseLeave);
            this.contactListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.contactListView_KeyUp);
            // 
            // ContactName
            // 
            this.ContactName.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.ContactName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.ContactName.MaximumSize = new System.Drawing.Size(320, 0);
            this.ContactName.MinimumSize = new System.Drawing.Size(160, 0);
            this.ContactName.Name = "ContactName";
            this.ContactName.Text = "Content";
            this.ContactName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ContactName.Width = 315;
            this.ContactName.Click += new System.EventHandler(this.ContactName_Click);
            // 
            // contactDetialUIItem
            // 
            this.contactDetialUIItem.BackColor = System.Drawing.Color.White;
            this.contactDetialUIItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactDetialUIItem.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.contactDetialUIItem.Location = new System.Drawing.Point(339, 50);
            this.contactDetialUIItem.Name = "contactDetialUIItem";
            this.contactDetialUIItem.Size = new System.Drawing.Size(500, 520);
            this.contactDetialUIItem.TabIndex = 5;
            this.contactDetialUIItem.TabStop = true;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.Checked = true;
            this.checkBoxSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new System.Drawing.Point(27, 56);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 24);
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // imgLeftLine
            // 
            this.imgLeftLine.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.imgLeftLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgLeftLine.Location = new System.Drawing.Point(338, 50);
            this.imgLeftLine.Name = "imgLeftLine";
            this.imgLeftLine.Size = new System.Drawing.Size(1, 520);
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
            // ContactWizardPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.GControls.Add(this.contactLPannel);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Name = "BRContactPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.Load += new System.EventHandler(this.ContactPage_Load);
            this.contactLPannel.ResumeLayout(false);
            this.contactLPannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRightLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLeftLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLeftLine)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
