/*
 * A list row that shows one browser cookie's page title next to a checkbox in its first column and
 * the page URL in its second. The labels are filled when the control loads, not when it is
 * constructed, and recovered cookies are drawn in a different color from the default gray. The row
 * gives its own designer checkbox to the base list item and exposes the wrapped cookie, which the
 * wizard page uses to sort, filter and collect checked entries.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class BrowserCookieListItem : GCustomListViewItem
    {
        /// <summary>
        /// Set once in the constructor and read by LoadInfo and the Cookie property.
        /// </summary>
        ZALRELIN.Device.IBrowserCookie cookieItem;

        private System.ComponentModel.IContainer components;
        private GCustomListViewSubItem NameItem;
        private GCustomListViewSubItem UrlItem;
        private GCheckBox checkBoxSelect;
        private GLabel lbName;

        public BrowserCookieListItem(ZALRELIN.Device.IBrowserCookie cookieItem)
        {
            InitializeComponent();

            this.cookieItem = cookieItem;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This runs here rather than in the constructor, so the text is set only after the
            // control loads and its sub-items exist.
            LoadInfo();
        }

        private void LoadInfo()
        {
            // An exception from the cookie's getters goes to the trace output and is swallowed, so
            // the row keeps whatever text and colors it had.
            try
            {
                this.lbName.Text = cookieItem.PageTitle;
                this.UrlItem.Text = cookieItem.PageUrl;

                if (cookieItem.IsRecovered())
                {
                    // The title label and the URL cell get the same color, so the whole row is
                    // marked as recovered.
                    this.lbName.ForeColor = this.UrlItem.ForeColor = Color.FromArgb(255, 120, 0);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
            }
        }

        protected override GCheckBox InitCheckBox()
        {
            // The base item uses the returned checkbox as this row's check control.
            return this.checkBoxSelect;
        }

        public ZALRELIN.Device.IBrowserCookie Cookie
        {
            get
            {
                return cookieItem;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NameItem = new GCustomListViewSubItem();
            this.checkBoxSelect = new GCheckBox();
            this.lbName = new GLabel();
            this.UrlItem = new GCustomListViewSubItem();
            this.NameItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameItem
            // 
            this.NameItem.GControls.Add(this.checkBoxSelect);
            this.NameItem.GControls.Add(this.lbName);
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
            // lbName
            // 
            this.lbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new Font("Tahoma", 9.5f);
            this.lbName.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbName.Location = new Point(57, 5);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(245, 50);
            this.lbName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UrlItem
            // 
            this.UrlItem.Name = "UrlItem";
            this.UrlItem.Width = 500;
            // 
            // BrowserCookieListItem
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Font = new Font("Tahoma", 9.5f);
            this.ForeColor = Color.FromArgb(102, 102, 102);
            this.GControls.Add(this.NameItem);
            this.GControls.Add(this.UrlItem);
            this.Name = "BrowserCookieListItem";
            this.Size = new Size(825, 60);
            this.SubItems.Add(this.NameItem);
            this.SubItems.Add(this.UrlItem);
            this.View = View.Details;
            this.NameItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
