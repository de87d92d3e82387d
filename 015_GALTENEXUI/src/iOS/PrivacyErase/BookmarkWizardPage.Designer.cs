using LOC = WUL.Localization;
using WUL.Ctrls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class BookmarkWizardPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CallLogPannel = new WUL.Ctrls.GPanel();
            this.brSearchBar = new PrivacySearchBar();
            this.bookmarkListView = new WUL.Ctrls.GCustomListView();
            this.TitleColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.UrlColumn = new WUL.Ctrls.GHeader.GHeaderItem();
            this.checkboxSelect = new WUL.Ctrls.GCheckBox();
            this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
            this.CallLogPannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CallLogPannel
            // 
            this.CallLogPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CallLogPannel.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ) );
            this.CallLogPannel.GControls.Add( this.brSearchBar );
            this.CallLogPannel.GControls.Add( this.bookmarkListView );
            this.CallLogPannel.GControls.Add( this.checkboxSelect );
            this.CallLogPannel.GControls.Add( this.searchEmptyTipControl );
            this.CallLogPannel.Location = new System.Drawing.Point( 0, 0 );
            this.CallLogPannel.Name = "CallLogPannel";
            this.CallLogPannel.Padding = new System.Windows.Forms.Padding( 20, 0, 20, 0 );
            this.CallLogPannel.Size = new System.Drawing.Size( 860, 570 );
            this.CallLogPannel.TabIndex = 3;
            // 
            // brSearchBar
            // 
            this.brSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.brSearchBar.Location = new System.Drawing.Point( 20, 0 );
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = false;
            this.brSearchBar.Size = new System.Drawing.Size( 820, 50 );
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new System.EventHandler( this.brSearchBar_SearchTextChanged );
            // 
            // bookmarkListView
            // 
            this.bookmarkListView.BackColor = System.Drawing.Color.Transparent;
            this.bookmarkListView.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 231 ) ) ) ), ( (int)( ( (byte)( 231 ) ) ) ), ( (int)( ( (byte)( 231 ) ) ) ) );
            this.bookmarkListView.BorderSelect = true;
            this.bookmarkListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bookmarkListView.CheckBoxes = true;
            this.bookmarkListView.Columns.AddRange( new WUL.Ctrls.GHeader.GHeaderItem[] {
            this.TitleColumn,
            this.UrlColumn} );
            this.bookmarkListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookmarkListView.EvenLineColor = System.Drawing.Color.White;
            this.bookmarkListView.FixedItemSize = 60;
            this.bookmarkListView.FloatScrollBar = true;
            this.bookmarkListView.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ) );
            this.bookmarkListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 180 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this.bookmarkListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 20 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 180 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this.bookmarkListView.FullLastColumnWidth = true;
            this.bookmarkListView.GridLines = WUL.Ctrls.ListViewGridLines.Vertical;
            this.bookmarkListView.GridLinesColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.bookmarkListView.HeaderHeight = 33;
            this.bookmarkListView.HighlightBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 20 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 180 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this.bookmarkListView.HighlightForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ) );
            this.bookmarkListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 20 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 180 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this.bookmarkListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ) );
            this.bookmarkListView.HotlightBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 247 ) ) ) ), ( (int)( ( (byte)( 250 ) ) ) ), ( (int)( ( (byte)( 253 ) ) ) ) );
            this.bookmarkListView.HotlightForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ), ( (int)( ( (byte)( 77 ) ) ) ) );
            this.bookmarkListView.Location = new System.Drawing.Point( 20, 50 );
            this.bookmarkListView.Margin = new System.Windows.Forms.Padding( 0 );
            this.bookmarkListView.Name = "bookmarkListView";
            this.bookmarkListView.OddLineColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 250 ) ) ) ), ( (int)( ( (byte)( 250 ) ) ) ), ( (int)( ( (byte)( 250 ) ) ) ) );
            this.bookmarkListView.ScrollBars = WUL.Ctrls.GScrollBars.Vertical;
            this.bookmarkListView.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.bookmarkListView.ShowZebras = true;
            this.bookmarkListView.Size = new System.Drawing.Size( 820, 520 );
            this.bookmarkListView.TabIndex = 4;
            this.bookmarkListView.TabStop = true;
            this.bookmarkListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.bookmarkListView_ColumnClick );
            this.bookmarkListView.ItemCheck += new WUL.Ctrls.GCustomListItemCheckEventHandler( this.bookmarkListView_ItemCheck );
            this.bookmarkListView.MouseEnter += new System.EventHandler( this.bookmarkListView_MouseEnter );
            this.bookmarkListView.MouseLeave += new System.EventHandler( this.bookmarkListView_MouseLeave );
            this.bookmarkListView.KeyUp += new System.Windows.Forms.KeyEventHandler( this.bookmarkListView_KeyUp );
            // 
            // TitleColumn
            // 
            this.TitleColumn.AllowResize = false;
            this.TitleColumn.Font = new System.Drawing.Font( "Tahoma", 9.5F, System.Drawing.FontStyle.Bold );
            this.TitleColumn.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
            this.TitleColumn.MinimumSize = new System.Drawing.Size( 185, 0 );
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.Text = "Title";
            this.TitleColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TitleColumn.Width = 305;
            // 
            // UrlColumn
            // 
            this.UrlColumn.AllowResize = false;
            this.UrlColumn.Font = new System.Drawing.Font( "Tahoma", 9.5F, System.Drawing.FontStyle.Bold );
            this.UrlColumn.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
            this.UrlColumn.MinimumSize = new System.Drawing.Size( 480, 0 );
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
            this.checkboxSelect.Location = new System.Drawing.Point( 14, 54 );
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new System.Drawing.Size( 36, 24 );
            this.checkboxSelect.Spacing = 0;
            this.checkboxSelect.TabIndex = 3;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new System.EventHandler( this.checkBoxSelect_CheckedChanged );
            // 
            // searchEmptyTipControl
            // 
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new System.Drawing.Point( 217 , 265);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new System.Drawing.Size( 427, 79 );
            this.searchEmptyTipControl.TabStop = true;
            // 
            // BRBookmarkPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.GControls.Add( this.CallLogPannel );
            this.Name = "BRBookmarkPage";
            this.Size = new System.Drawing.Size( 860, 570 );
            this.CallLogPannel.ResumeLayout( false );
            this.CallLogPannel.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private GPanel CallLogPannel;
        private GCustomListView bookmarkListView;
        private GCheckBox checkboxSelect;
        private GHeader.GHeaderItem TitleColumn;
        private GHeader.GHeaderItem UrlColumn;
        private PrivacySearchBar brSearchBar;
        private SearchEmptyTipControl searchEmptyTipControl;
    }
}
