namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WUL.Ctrls;
    using WUL.Forms;
    using WUL.Localization;

    /// <summary>
    /// The bar above a private-data list: an "only deleted" filter box on the left and a search box
    /// on the right. SearchingFactorChanged is raised whenever the search text or the filter changes,
    /// and the page then rebuilds its list from SearchText and IsShowAllData.
    /// </summary>
    [ToolboxItem(true)]
    public class PrivacySearchBar : GUserControl
    {
        private const int SearchBoxWidth = 200;
        private const int SearchBoxHeight = 24;

        private GCheckBox chkOnlyDeleted;
        private GLabel lbSearch;
        private GEdit txtSearch;

        private bool allowFilter = true;
        private bool allowSearch = true;
        private bool showLine;
        private int leftSpace;
        private int rightSpace;

        /// <summary>Raised when SearchText or the "only deleted" filter changes.</summary>
        public event EventHandler SearchingFactorChanged;

        public PrivacySearchBar()
        {
            this.chkOnlyDeleted = new GCheckBox();
            this.lbSearch = new GLabel();
            this.txtSearch = new GEdit();

            this.chkOnlyDeleted.Name = "chkOnlyDeleted";
            this.chkOnlyDeleted.AutoSize = true;
            this.chkOnlyDeleted.CheckedChanged += new EventHandler(this.chkOnlyDeleted_CheckedChanged);

            this.lbSearch.Name = "lbSearch";
            this.lbSearch.AutoSize = true;
            this.lbSearch.WordWrap = false;

            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(SearchBoxWidth, SearchBoxHeight);
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);

            this.GControls.Add(this.chkOnlyDeleted);
            this.GControls.Add(this.lbSearch);
            this.GControls.Add(this.txtSearch);
            this.Size = new Size(820, 50);
            this.LoadTexts();
        }

        #region Properties

        /// <summary>The text typed in the search box; never null.</summary>
        [DefaultValue("")]
        public string SearchText
        {
            get { return this.txtSearch.Text ?? string.Empty; }
            set { this.txtSearch.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// False when only deleted (recovered) records are to be shown. With the filter hidden
        /// (AllowFilter false) everything is shown.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsShowAllData
        {
            get { return !this.allowFilter || !this.chkOnlyDeleted.Checked; }
        }

        /// <summary>Shows the "only deleted" filter box.</summary>
        [DefaultValue(true)]
        public bool AllowFilter
        {
            get { return this.allowFilter; }
            set
            {
                if (this.allowFilter == value)
                    return;
                bool oldShowAll = this.IsShowAllData;
                this.allowFilter = value;
                this.chkOnlyDeleted.Visible = value;
                if (oldShowAll != this.IsShowAllData)
                    this.OnSearchingFactorChanged(EventArgs.Empty);
            }
        }

        /// <summary>Shows the search box.</summary>
        [DefaultValue(true)]
        public bool AllowSearch
        {
            get { return this.allowSearch; }
            set
            {
                if (this.allowSearch == value)
                    return;
                this.allowSearch = value;
                this.txtSearch.Visible = value;
                this.lbSearch.Visible = value;
                // A hidden box must not keep filtering the list.
                if (!value)
                    this.SearchText = string.Empty;
            }
        }

        /// <summary>Draws a separator line along the bottom edge.</summary>
        [DefaultValue(false)]
        public bool ShowLine
        {
            get { return this.showLine; }
            set
            {
                this.showLine = value;
                this.Invalidate();
            }
        }

        /// <summary>Gap between the left edge and the filter box.</summary>
        [DefaultValue(0)]
        public int LeftSpace
        {
            get { return this.leftSpace; }
            set
            {
                this.leftSpace = Math.Max(0, value);
                this.ArrangeChildren();
                this.Invalidate();
            }
        }

        /// <summary>Gap between the search box and the right edge.</summary>
        [DefaultValue(0)]
        public int RightSpace
        {
            get { return this.rightSpace; }
            set
            {
                this.rightSpace = Math.Max(0, value);
                this.ArrangeChildren();
                this.Invalidate();
            }
        }

        #endregion

        #region Overrides

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.LoadTexts();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.ArrangeChildren();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.showLine)
                return;
            using (Pen pen = new Pen(Color.FromArgb(221, 221, 221)))
            {
                int y = this.Height - 1;
                e.Graphics.DrawLine(pen, this.leftSpace, y, this.Width - 1 - this.rightSpace, y);
            }
        }

        #endregion

        protected virtual void OnSearchingFactorChanged(EventArgs e)
        {
            EventHandler handler = this.SearchingFactorChanged;
            if (handler != null)
                handler(this, e);
        }

        private void LoadTexts()
        {
            this.chkOnlyDeleted.Text = ML.GetText("INF_OnlyShowDeleted", "Only display the deleted items");
            this.lbSearch.Text = ML.GetText("INF_Search", "Search:");
            this.ArrangeChildren();
        }

        /// <summary>Filter box at the left, search box (with its label) at the right, both centred.</summary>
        private void ArrangeChildren()
        {
            int height = this.Height;
            this.chkOnlyDeleted.Location = new Point(this.leftSpace, (height - this.chkOnlyDeleted.Height) / 2);

            int boxX = Math.Max(this.leftSpace, this.Width - this.rightSpace - this.txtSearch.Width);
            this.txtSearch.Location = new Point(boxX, (height - this.txtSearch.Height) / 2);
            this.lbSearch.Location = new Point(Math.Max(this.leftSpace, boxX - 6 - this.lbSearch.Width),
                (height - this.lbSearch.Height) / 2);
        }

        private void chkOnlyDeleted_CheckedChanged(object sender, EventArgs e)
        {
            this.OnSearchingFactorChanged(EventArgs.Empty);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            this.OnSearchingFactorChanged(EventArgs.Empty);
        }
    }
}
