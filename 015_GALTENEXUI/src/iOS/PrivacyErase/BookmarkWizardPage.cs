/*
 * Shows one privacy kind's bookmarks as a checkable, searchable, sortable list and keeps three
 * check states in step: each row, the header checkbox and the owner entry. LoadData builds the
 * rows from bookmarkList with recovered bookmarks first, and it must run before searching or
 * checking, since it creates fullMarkList and checkedList. A search filters fullMarkList into the
 * visible rows and rebuilds checkedList from the visible checked rows. Row checks then update
 * checkedList, and UpdateCheckboxState derives the header and owner state from the counts.
 * Handlers that set check states in code detach the matching event first, so the change does not
 * re-enter them.
 */
using Apple = ZALRELIN.Device;
using static ZALRELIN.Device.IRecoveryDataItemHelper;
using LOC = WUL.Localization;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GALTENEX.UI.iOS;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;
using System.Drawing;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    partial class BookmarkWizardPage : GWizardPage, IBRWizardPage
    {
        /// <summary>
        /// Orders BookmarkListItem objects for bookmarkListView.Sort by title or by URL, using an
        /// ordinal comparison that ignores case.
        /// </summary>
        class Sorter : IComparer
        {
            SortOrder sortOrder;
            bool isBookmarkTitle;
            public Sorter( SortOrder sortOrder, bool isBookmarkTitle )
            {
                this.sortOrder = sortOrder;
                this.isBookmarkTitle = isBookmarkTitle;
            }

            #region IComparer Members

            /// <summary>
            /// Both arguments must be BookmarkListItem. Descending order swaps the operands instead
            /// of negating the result, and any nonzero result becomes 1 or -1. Example: titles
            /// "apple" and "Banana" in ascending order give -1; in descending order "Banana" is
            /// compared to "apple", giving 1.
            /// </summary>
            public int Compare( object x, object y )
            {
                BookmarkListItem ItemX = ( x as BookmarkListItem );
                BookmarkListItem ItemY = ( y as BookmarkListItem );
                Apple.IBookmark b1 = ItemX.Bookmark;
                Apple.IBookmark b2 = ItemY.Bookmark;

                int result = 0;

                string xx = b1.Title;
                string yy = b2.Title;

                // isBookmarkTitle is true only when the Title column (index 0) was clicked; any
                // other column sorts by URL.
                if ( isBookmarkTitle )
                {
                    xx = b1.Title;
                    yy = b2.Title;
                }
                else
                {
                    xx = b1.Url;
                    yy = b2.Url;
                }

                if ( sortOrder == SortOrder.Descending )
                {
                    string temp = xx;
                    xx = yy;
                    yy = temp;
                }

                int XXXStringResult = String.Compare( xx, yy, StringComparison.OrdinalIgnoreCase );

                if ( XXXStringResult != 0 )
                {
                    result = ( XXXStringResult > 0 ? 1 : -1 );
                }

                return result;
            }

            #endregion
        }


        /// <summary>
        /// The entry whose checkbox mirrors this page's overall state; the constructor subscribes
        /// to its CheckedChanged.
        /// </summary>
        PrivacyKindListItem owner;
        /// <summary>
        /// Holds bookmarks, not rows. LoadData creates it, and each search rebuilds it from the
        /// visible rows only, so checked rows hidden by a filter are not in it.
        /// </summary>
        List<Apple.IBookmark> checkedList;//这是那些checked的item列表
        List<Apple.IBookmark> bookmarkList;
        /// <summary>
        /// The source for every search, in the same recovered-first order as the initial load; its
        /// items are reused across filters.
        /// </summary>
        List<BookmarkListItem> fullMarkList;//保存全部item
        List<Apple.IBookmark> bookmarkFolders;

        /// <summary>
        /// Stores the data but creates no rows; LoadData fills the list later.
        /// </summary>
        public BookmarkWizardPage( PrivacyKindListItem owner, List<Apple.IBookmark> bookmarkList, List<Apple.IBookmark> bookmarkFolders )
        {
            InitializeComponent();

            this.bookmarkFolders = bookmarkFolders;

            TitleColumn.SizeChanged += new EventHandler( CommonNewUtil.OnColumnItemSizeChanged );
            UrlColumn.SizeChanged += new EventHandler( CommonNewUtil.OnColumnItemSizeChanged );
            TitleColumn.TextChanged += new EventHandler( CommonNewUtil.OnColumnItemSizeChanged );
            UrlColumn.TextChanged += new EventHandler( CommonNewUtil.OnColumnItemSizeChanged );

            bookmarkListView.Items.Clear();
            this.bookmarkList = bookmarkList;
            this.owner = owner;
            owner.CheckedChanged += new EventHandler( owner_CheckedChanged );

            // Stays false while the page lives, because a search clears Items and then re-adds the
            // same BookmarkListItem objects from fullMarkList. Dispose sets it back to true just
            // before its final clear.
            bookmarkListView.DisposeRemovedItem = false;
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // Moves the header checkbox into the Title header and centres it vertically. Example:
            // a header height of 33 and a checkbox height of 24 give y = 9 / 2 = 4.
            checkboxSelect.Parent = TitleColumn;
            checkboxSelect.Location = new System.Drawing.Point( 0, ( TitleColumn.Height - checkboxSelect.Height ) / 2 );

            searchEmptyTipControl.Visible = false;

            // Header text comes from localisation, with English fallback text.
            this.TitleColumn.Text = ML.GetText( "INF_Calendar1", "Title" );
            this.UrlColumn.Text = ML.GetText( "INF_SafariBookMarkUrl", "URL" );
        }

        public void LoadData()
        {
            // Copies the owner's state into the header checkbox with its handler detached, so the
            // copy is not sent back to the owner.
            checkboxSelect.CheckedChanged -= new EventHandler( checkBoxSelect_CheckedChanged );
            checkboxSelect.Checked = owner.Checked;
            checkboxSelect.CheckedChanged += new EventHandler( checkBoxSelect_CheckedChanged );

            fullMarkList = new List<BookmarkListItem>();
            checkedList = new List<Apple.IBookmark>();

            bookmarkListView.BeginUpdate();
            try
            {
                foreach ( Apple.IBookmark bookmark in bookmarkList )
                {
                    BookmarkListItem item = new BookmarkListItem( bookmark );

                    // When the owner is checked, every bookmark starts checked and is added to
                    // checkedList.
                    if ( owner.Checked )
                    {
                        item.Checked = true;
                        checkedList.Add( bookmark );
                    }

                    // Recovered bookmarks are inserted at index 0, so they come first in reverse
                    // source order, while the rest are appended in order. Example: A (recovered),
                    // B, C (recovered) become C, A, B.
                    if ( bookmark.IsRecovered() )
                    {
                        bookmarkListView.Items.Insert( 0, item );
                        fullMarkList.Insert( 0, item );
                    }
                    else
                    {
                        bookmarkListView.Items.Add( item );
                        fullMarkList.Add( item );
                    }
                }
            }
            finally
            {
                bookmarkListView.EndUpdate();
            }
            bookmarkListView.SelectedIndex = 0;
        }

        /// <summary>
        /// A click on the header checkbox sets every visible row to the same state, then reports it
        /// to the owner through CheckedByChild.
        /// </summary>
        void checkBoxSelect_CheckedChanged( object sender, EventArgs e )
        {
            UpdateSubItemsCheckState( checkboxSelect.Checked );
            owner.CheckedByChild = checkboxSelect.Checked;
        }

        /// <summary>
        /// An owner change is pushed to the visible rows. The header is then updated with its
        /// handler detached, so the change does not flow back to the owner.
        /// </summary>
        void owner_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemsCheckState( owner.Checked );

            checkboxSelect.CheckedChanged -= new EventHandler( checkBoxSelect_CheckedChanged );
            checkboxSelect.Checked = owner.Checked;
            checkboxSelect.CheckedChanged += new EventHandler( checkBoxSelect_CheckedChanged );
        }

        /// <summary>
        /// Touches only the rows now in the list view, so rows hidden by a search keep their old
        /// Checked value. ItemCheck is detached during the loop, and checkedList is rebuilt here
        /// directly.
        /// </summary>
        void UpdateSubItemsCheckState( bool parentCkbChecked )
        {
            checkedList.Clear();
            this.bookmarkListView.ItemCheck -= new GCustomListItemCheckEventHandler( this.bookmarkListView_ItemCheck );
            foreach ( BookmarkListItem item in this.bookmarkListView.Items )
            {
                item.Checked = parentCkbChecked;
                if ( item.Checked )
                {
                    checkedList.Add( item.Bookmark );
                }
            }
            this.bookmarkListView.ItemCheck += new GCustomListItemCheckEventHandler( this.bookmarkListView_ItemCheck );
        }

        /// <summary>
        /// A blank or whitespace-only search keeps all of fullMarkList. Otherwise a row is kept
        /// when CommonNewUtil.IsStringMatch matches its title or its URL. Unless IsShowAllData is
        /// set, only recovered bookmarks are then shown.
        /// </summary>
        private void brSearchBar_SearchTextChanged(object sender, EventArgs e)
        {
            string searchString = brSearchBar.SearchText;

            List<BookmarkListItem> subList = new List<BookmarkListItem>();
            if ( String.IsNullOrEmpty( searchString.Trim() ) )
            {
                subList.AddRange( fullMarkList );
            }
            else
            {
                foreach ( BookmarkListItem bookmarkItem in fullMarkList )
                {
                    if ( CommonNewUtil.IsStringMatch( bookmarkItem.Bookmark.Title, searchString ) )
                    {
                        subList.Add( bookmarkItem );
                    }
                    else if ( CommonNewUtil.IsStringMatch( bookmarkItem.Bookmark.Url, searchString ) )
                    {
                        subList.Add( bookmarkItem );
                    }
                }
            }

            // Each row keeps its own Checked flag, and checkedList is rebuilt from the rows that
            // end up visible. Its count therefore compares with the visible count in
            // UpdateCheckboxState.
            checkedList.Clear();
            bookmarkListView.BeginUpdate();
            bookmarkListView.Items.Clear();
            try
            {
                foreach ( BookmarkListItem bookmarkItem in subList )
                {
                    if ( brSearchBar.IsShowAllData || bookmarkItem.Bookmark.IsRecovered() )
                    {
                        if ( bookmarkItem.Checked )
                        {
                            checkedList.Add( bookmarkItem.Bookmark );
                        }
                        bookmarkListView.Items.Add( bookmarkItem );
                    }
                }
            }
            finally
            {
                bookmarkListView.EndUpdate();
            }

            // The tip appears when no row passes both filters.
            searchEmptyTipControl.Visible = bookmarkListView.Items.Count == 0;
            
            UpdateCheckboxState();
        }

        /// <summary>
        /// When the clicked row is part of the selection, its new state is copied to every selected
        /// row. ItemCheck is detached while it sets the others, so their changes do not re-enter
        /// this handler. Otherwise only the clicked row is recorded.
        /// </summary>
        void bookmarkListView_ItemCheck( object sender, GCustomListItemCheckEventArgs e )
        {
            BookmarkListItem item = e.Item as BookmarkListItem;

            if ( bookmarkListView.SelectedItems.Contains( e.Item ) )
            {
                this.bookmarkListView.ItemCheck -= new GCustomListItemCheckEventHandler( this.bookmarkListView_ItemCheck );
                foreach ( BookmarkListItem selItem in bookmarkListView.SelectedItems )
                {
                    if ( selItem != item )
                    {
                        selItem.Checked = item.Checked;
                    }
                    UpdateItemCheckState( selItem );
                }
                this.bookmarkListView.ItemCheck += new GCustomListItemCheckEventHandler( this.bookmarkListView_ItemCheck );
            }
            else
            {
                UpdateItemCheckState( item );
            }

            UpdateCheckboxState();
        }

        /// <summary>
        /// Sets the header state from the counts, with its handler detached. No visible rows gives
        /// unchecked and disables both the header and the owner. All rows checked gives checked,
        /// none gives unchecked, and a mix gives Indeterminate (for example 5 visible, 2 checked).
        /// The owner then copies the result.
        /// </summary>
        void UpdateCheckboxState()
        {
            checkboxSelect.CheckedChanged -= new EventHandler( checkBoxSelect_CheckedChanged );
            if ( bookmarkListView.Items.Count == 0 )
            {
                checkboxSelect.Checked = false;
                checkboxSelect.Enabled = owner.CheckBoxEnable = false;
            }
            else
            {
                checkboxSelect.Enabled = owner.CheckBoxEnable = true;
                if ( checkedList.Count == bookmarkListView.Items.Count )
                {
                    checkboxSelect.Checked = true;
                }
                else if ( checkedList.Count == 0 )
                {
                    checkboxSelect.Checked = false;
                }
                else
                {
                    checkboxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            checkboxSelect.CheckedChanged += new EventHandler( checkBoxSelect_CheckedChanged );

            owner.CheckState = checkboxSelect.CheckState;
        }

        /// <summary>
        /// A checked row's bookmark is added only if it is absent, and an unchecked row's bookmark
        /// is removed. Null rows or bookmarks are ignored.
        /// </summary>
        void UpdateItemCheckState( BookmarkListItem item )
        {
            if ( item != null && item.Bookmark != null )
            {
                if ( item.Checked )
                {
                    if ( !checkedList.Contains( item.Bookmark ) )
                    {
                        checkedList.Add( item.Bookmark );
                        return;
                    }
                }
                else
                {
                    checkedList.Remove( item.Bookmark );
                }
            }
        }

        /// <summary>
        /// The scroll bar is shown only while the pointer is over the list.
        /// </summary>
        private void bookmarkListView_MouseEnter( object sender, EventArgs e )
        {
            bookmarkListView.ScrollBars = GScrollBars.Vertical;
        }

        private void bookmarkListView_MouseLeave( object sender, EventArgs e )
        {
            bookmarkListView.ScrollBars = GScrollBars.None;
        }

        /// <summary>
        /// Ctrl+A selects all rows.
        /// </summary>
        private void bookmarkListView_KeyUp( object sender, KeyEventArgs e )
        {
            if ( e.Control && e.KeyCode == Keys.A )
            {
                bookmarkListView.SelectAll();
            }
        }

        /// <summary>
        /// A click resets every other column to no sort direction. The clicked column goes to
        /// Descending from None or Ascending, and otherwise to Ascending, so repeated clicks
        /// toggle. Column 0 sorts by title.
        /// </summary>
        private void bookmarkListView_ColumnClick( object sender, System.Windows.Forms.ColumnClickEventArgs e )
        {
            foreach ( GHeader.GHeaderItem gItem in bookmarkListView.Columns )
            {
                if ( gItem.Index != e.Column )
                {
                    gItem.SortDirection = SortOrder.None;
                }
            }
            GHeader.GHeaderItem item = bookmarkListView.Columns[ e.Column ];
            if ( item.SortDirection == SortOrder.Ascending ||
                 item.SortDirection == SortOrder.None )
            {
                item.SortDirection = SortOrder.Descending;
            }
            else
            {
                item.SortDirection = SortOrder.Ascending;
            }

            bookmarkListView.Sort( new Sorter( item.SortDirection, e.Column == 0 ) );
        }

        #region IBRWizardPage Members

        public ICollection CheckedList
        {
            get
            {
                return checkedList;
            }
        }

        /// <summary>
        /// Returns a new list. If LoadData never ran, checkedList is null: when the owner is
        /// checked, bookmarkList itself becomes checkedList, so every bookmark counts as checked;
        /// when it is unchecked, the result is empty.
        /// </summary>
        public ICollection TotalCheckedList
        {
            get
            {
                List<Apple.IBookmark> finalCheckBookmarkList = new List<Apple.IBookmark>();
                if ( owner.Checked && checkedList == null )
                {
                    this.checkedList = this.bookmarkList;
                }

                if (checkedList != null)
                {
                    finalCheckBookmarkList.AddRange( checkedList );
                }

                return finalCheckBookmarkList;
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
        /// Counts only the visible rows, so it changes with the search filter.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return bookmarkListView.Items.Count;
            }
        }
        #endregion

        /// <summary>
        /// Turns item disposal back on and clears the list, so the rows are disposed with the page.
        /// Any exception from this is caught, so the component and base disposal still run.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                bookmarkListView.DisposeRemovedItem = true;
                bookmarkListView.Items.Clear();
            }
            catch
            {
            }

            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

    }
}
