/*
 * Shows one browser cache entry as a row in a checkable list, with a checkbox and the name, the
 * creation time in local time and the formatted size in three sub-items. The fields are filled in
 * OnLoad rather than in the constructor, and recovered entries are drawn in orange.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using ZALRELIN.Device;
using System.Diagnostics;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class BrowserCacheListItem : GCustomListViewItem
    {
        private IBrowserCache cacheItem;

        private IContainer components;
        private GCustomListViewSubItem NameItem;
        private GCustomListViewSubItem createTimeItem;
        private GCheckBox checkBoxSelect;
        private GLabel lbCacheName;
        private GCustomListViewSubItem fileSizeItem;

        public BrowserCacheListItem(IBrowserCache cacheItem)
        {
            InitializeComponent();

            // The cache is kept for the Cache property, which the owning page uses to build its
            // checked list, filter by name and sort.
            this.cacheItem = cacheItem;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadInfo();
        }

        private void LoadInfo()
        {
            try
            {
                this.lbCacheName.Text = this.cacheItem.Name;
                // The time is converted to local time, then formatted as month/day/year and
                // 24-hour time.
                this.createTimeItem.Text = this.cacheItem.CreateTime.ToLocalTime().ToString("MM/dd/yyyy HH:mm");
                this.fileSizeItem.Text = CommonNewUtil.GetFileSizeStr(this.cacheItem.Size);

                // The cast requires the cache to also implement IRecoveryDataItem; if it does not,
                // the exception is caught below and the row keeps its default colours.
                if (((IRecoveryDataItem)cacheItem).IsRecovered())
                {
                    createTimeItem.ForeColor = fileSizeItem.ForeColor = lbCacheName.ForeColor = Color.FromArgb(255, 120, 0);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
            }
        }

        /// <summary>
        /// This hands the designer-built checkbox to the base item as the control that shows and
        /// drives this row's Checked state.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }

        public IBrowserCache Cache
        {
            get
            {
                return this.cacheItem;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NameItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.lbCacheName = new WUL.Ctrls.GLabel();
            this.createTimeItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.fileSizeItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.NameItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameItem
            // 
            this.NameItem.GControls.Add(this.checkBoxSelect);
            this.NameItem.GControls.Add(this.lbCacheName);
            this.NameItem.Name = "NameItem";
            this.NameItem.Width = 400;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new System.Drawing.Point(0, 7);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 47);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            // 
            // lbCacheName
            // 
            this.lbCacheName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCacheName.AutoEllipsis = true;
            this.lbCacheName.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbCacheName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbCacheName.Location = new System.Drawing.Point(57, 5);
            this.lbCacheName.Name = "lbCacheName";
            this.lbCacheName.Size = new System.Drawing.Size(340, 50);
            this.lbCacheName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // createTimeItem
            // 
            this.createTimeItem.Name = "createTimeItem";
            this.createTimeItem.Width = 250;
            // 
            // fileSizeItem
            // 
            this.fileSizeItem.Name = "fileSizeItem";
            this.fileSizeItem.Width = 155;
            // 
            // BrowserCacheListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.NameItem);
            this.GControls.Add(this.createTimeItem);
            this.GControls.Add(this.fileSizeItem);
            this.Name = "BrowserCacheListItem";
            this.Size = new System.Drawing.Size(825, 60);
            this.SubItems.Add(this.NameItem);
            this.SubItems.Add(this.createTimeItem);
            this.SubItems.Add(this.fileSizeItem);
            this.View = System.Windows.Forms.View.Details;
            this.NameItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
