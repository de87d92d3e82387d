/*
 * Declares a reminder row's controls and lays them out: a title cell holding the select checkbox
 * and name label, followed by six text cells. Each cell is added both as a child control and as a
 * sub-item in one order, which sets the columns to list, status, date, location, priority and
 * note.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using DrFoneTool.EraseData;
using GALTENEX.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class ReminderListItem : GCustomListViewItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WUL.Ctrls.GCustomListViewSubItem TitleItem;
        private WUL.Ctrls.GCustomListViewSubItem DateItem;
        private WUL.Ctrls.GCustomListViewSubItem ListItem;
        /// <summary>
        /// The checkbox that InitCheckBox hands to the base row.
        /// </summary>
        private GCheckBox checkBoxSelect;
        private GLabel lbName;
        private WUL.Ctrls.GCustomListViewSubItem NoteItem;
        private WUL.Ctrls.GCustomListViewSubItem PriorityItem;
        private WUL.Ctrls.GCustomListViewSubItem StatusItem;
        private WUL.Ctrls.GCustomListViewSubItem LocationItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.lbName = new WUL.Ctrls.GLabel();
            this.DateItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.ListItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.NoteItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.PriorityItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.StatusItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.LocationItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.TitleItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleItem
            // 
            this.TitleItem.GControls.Add(this.checkBoxSelect);
            this.TitleItem.GControls.Add(this.lbName);
            this.TitleItem.Name = "TitleItem";
            this.TitleItem.Width = 200;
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
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbName.Location = new System.Drawing.Point(58, 5);
            this.lbName.MinimumSize = new System.Drawing.Size(50, 13);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(142, 50);
            this.lbName.TabIndex = 4;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.WordWrap = false;
            // 
            // DateItem
            // 
            this.DateItem.Name = "DateItem";
            this.DateItem.Width = 150;
            // 
            // ListItem
            // 
            this.ListItem.Name = "ListItem";
            this.ListItem.Width = 170;
            // 
            // NoteItem
            // 
            this.NoteItem.Name = "NoteItem";
            this.NoteItem.Width = 170;
            // 
            // PriorityItem
            // 
            this.PriorityItem.Name = "PriorityItem";
            this.PriorityItem.Width = 88;
            // 
            // StatusItem
            // 
            this.StatusItem.Name = "StatusItem";
            this.StatusItem.Width = 200;
            // 
            // LocationItem
            // 
            this.LocationItem.Name = "LocationItem";
            this.LocationItem.Width = 200;
            // 
            // ReminderListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.TitleItem);
            this.GControls.Add(this.ListItem);
            this.GControls.Add(this.StatusItem);
            this.GControls.Add(this.DateItem);
            this.GControls.Add(this.LocationItem);
            this.GControls.Add(this.PriorityItem);
            this.GControls.Add(this.NoteItem);
            this.Name = "ReminderListItem";
            this.Size = new System.Drawing.Size(1198, 60);
            this.SubItems.Add(this.TitleItem);
            this.SubItems.Add(this.ListItem);
            this.SubItems.Add(this.StatusItem);
            this.SubItems.Add(this.DateItem);
            this.SubItems.Add(this.LocationItem);
            this.SubItems.Add(this.PriorityItem);
            this.SubItems.Add(this.NoteItem);
            this.View = System.Windows.Forms.View.Details;
            this.TitleItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
