/*
 * Shows one browser-history entry as a list row, with its title and URL in two sub-item columns
 * and the row checkbox handed to the base class through InitCheckBox. The labels are filled in
 * OnLoad, not in the constructor, and entries whose IsRecovered returns true are drawn in orange
 * instead of the default grey.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	[ToolboxItem(false)]
	class BrowseHistoryListItem : GCustomListViewItem
	{
		private IBrowserHistory browserHistoryItem;
		private System.ComponentModel.IContainer components;
		GCustomListViewSubItem NameItem;
		GCustomListViewSubItem UrlItem;
		GCheckBox checkBoxSelect;
		GLabel lbAppName;
		GLabel lbURL;

		public BrowseHistoryListItem(IBrowserHistory bookmarkItem)
		{
			InitializeComponent();
			this.browserHistoryItem = bookmarkItem;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			LoadInfo();
		}

		private void LoadInfo()
		{
			// If reading the entry throws, the error is only traced, and the labels keep whatever
			// text and colour they already had.
			try
			{
				lbAppName.Text = browserHistoryItem.Title;
				lbURL.Text = browserHistoryItem.Url;

				if (browserHistoryItem.IsRecovered())
				{
					lbAppName.ForeColor = lbURL.ForeColor = Color.FromArgb(255, 120, 0);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
			}
		}

		/// <summary>
		/// The base list item uses this checkbox as the row's check control, so it is the one that
		/// reflects and toggles Checked.
		/// </summary>
		protected override GCheckBox InitCheckBox()
		{
			return this.checkBoxSelect;
		}

		public IBrowserHistory BrowserHistory
		{
			get { return browserHistoryItem; }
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
            this.NameItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.lbAppName = new WUL.Ctrls.GLabel();
            this.UrlItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.lbURL = new WUL.Ctrls.GLabel();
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
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new System.Drawing.Point(0, 7);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 47);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            // 
            // lbAppName
            // 
            this.lbAppName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); this.lbAppName.AutoEllipsis = true;
            this.lbAppName.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbAppName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbAppName.Location = new System.Drawing.Point(57, 5);
            this.lbAppName.Name = "lbAppName";
            this.lbAppName.Size = new System.Drawing.Size(245, 50);
            this.lbAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UrlItem
            // 
            this.UrlItem.GControls.Add(this.lbURL);
            this.UrlItem.Name = "UrlItem";
            this.UrlItem.Width = 500;
            // 
            // lbURL
            // 
            this.lbURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); this.lbURL.AutoEllipsis = true;
            this.lbURL.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbURL.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbURL.Location = new System.Drawing.Point(7, 5);
            this.lbURL.Name = "lbURL";
            this.lbURL.Size = new System.Drawing.Size(490, 50);
            this.lbURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BrowseHistoryListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.GControls.Add(this.NameItem);
            this.GControls.Add(this.UrlItem);
            this.Name = "BrowseHistoryListItem";
            this.Size = new System.Drawing.Size(825, 60);
            this.SubItems.Add(this.NameItem);
            this.SubItems.Add(this.UrlItem);
            this.View = System.Windows.Forms.View.Details;
            this.NameItem.ResumeLayout(false);
            this.UrlItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
}
