/*
 * A details-view list row that shows one bookmark's title and URL in two sub-items, with a check
 * box handed to the base list item through InitCheckBox. The labels are filled from the IBookmark
 * given to the constructor only when OnLoad runs. Bookmarks that IRecoveryDataItemHelper reports
 * as recovered get orange text.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZALRELIN.Device;
    using WUL.Ctrls;

    [ToolboxItem(false)]
    class BookmarkListItem : GCustomListViewItem
    {
        private IBookmark bookmarkItem;

        private IContainer components;

        private GCustomListViewSubItem NameItem;

        private GCustomListViewSubItem UrlItem;

        private GCheckBox checkBoxSelect;

        private GLabel lbAppName;

        private GLabel lbURL;

        public BookmarkListItem(IBookmark bookmarkItem)
        {
            this.InitializeComponent();

            this.bookmarkItem = bookmarkItem;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadInfo();
        }

        /// <summary>
        /// Any exception while reading the bookmark is written to the trace output and swallowed.
        /// Labels that were not reached keep their empty designer text.
        /// </summary>
        private void LoadInfo()
        {
            try
            {
                // Recolors both labels before their text is set.
                if (ZALRELIN.Device.IRecoveryDataItemHelper.IsRecovered(bookmarkItem))
                {
                    this.lbAppName.ForeColor = this.lbURL.ForeColor = Color.FromArgb(0xff, 0x78, 0x00);
                }

                this.lbAppName.Text = bookmarkItem.Title;
                this.lbURL.Text = bookmarkItem.Url;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
            }
        }

        /// <summary>
        /// Gives the base class this row's designer check box to use as its selection check box.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }

        public IBookmark Bookmark
        {
            get { return bookmarkItem; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NameItem = new GCustomListViewSubItem();
            this.checkBoxSelect = new GCheckBox();
            this.lbAppName = new GLabel();
            this.UrlItem = new GCustomListViewSubItem();
            this.lbURL = new GLabel();
            this.NameItem.SuspendLayout();
            this.UrlItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameItem
            // 
            this.NameItem.GControls.Add(this.checkBoxSelect);
            this.NameItem.GControls.Add(this.lbAppName);
            this.NameItem.Name = "NameItem";
            this.NameItem.Width = 305;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.ContentLayout = ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new Point(0, 7);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new Size(36, 47);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            // 
            // lbAppName
            // 
            this.lbAppName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbAppName.AutoEllipsis = true;
            this.lbAppName.Font = new Font("Tahoma", 9.5F);
            this.lbAppName.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbAppName.Location = new Point(57, 5);
            this.lbAppName.Name = "lbAppName";
            this.lbAppName.Size = new Size(245, 50);
            this.lbAppName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UrlItem
            // 
            this.UrlItem.GControls.Add(this.lbURL);
            this.UrlItem.Name = "UrlItem";
            this.UrlItem.Width = 500;
            // 
            // lbURL
            // 
            this.lbURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbURL.AutoEllipsis = true;
            this.lbURL.Font = new Font("Tahoma", 9.5F);
            this.lbURL.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbURL.Location = new Point(7, 5);
            this.lbURL.Name = "lbURL";
            this.lbURL.Size = new Size(490, 50);
            this.lbURL.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BookmarkListItem
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Font = new Font("Tahoma", 9.5F);
            this.ForeColor = Color.FromArgb(102, 102, 102);
            this.GControls.Add(this.NameItem);
            this.GControls.Add(this.UrlItem);
            this.Name = "BookmarkListItem";
            this.Size = new Size(825, 60);
            this.SubItems.Add(this.NameItem);
            this.SubItems.Add(this.UrlItem);
            this.View = View.Details;
            this.NameItem.ResumeLayout(false);
            this.UrlItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
