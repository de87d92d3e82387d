namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class CalendarListItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.LocationItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.StartDateItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.EndDateItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.NoteItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.TitleItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleItem
            // 
            this.TitleItem.GControls.Add(this.checkBoxSelect);
            this.TitleItem.GControls.Add(this.lbName);
            this.TitleItem.Name = "TitleItem";
            this.TitleItem.Width = 248;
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
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbName.Location = new System.Drawing.Point(58, 10);
            this.lbName.MinimumSize = new System.Drawing.Size(50, 13);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(190, 40);
            this.lbName.TabIndex = 4;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.WordWrap = false;
            // 
            // LocationItem
            // 
            this.LocationItem.Name = "LocationItem";
            this.LocationItem.Width = 120;
            // 
            // StartDateItem
            // 
            this.StartDateItem.Name = "StartDateItem";
            this.StartDateItem.Width = 140;
            // 
            // EndDateItem
            // 
            this.EndDateItem.Name = "EndDateItem";
            this.EndDateItem.Width = 140;
            // 
            // NoteItem
            // 
            this.NoteItem.Name = "NoteItem";
            this.NoteItem.Width = 160;
            // 
            // CalendarListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.TitleItem);
            this.GControls.Add(this.LocationItem);
            this.GControls.Add(this.StartDateItem);
            this.GControls.Add(this.EndDateItem);
            this.GControls.Add(this.NoteItem);
            this.Name = "CalendarListItem";
            this.Size = new System.Drawing.Size(828, 60);
            this.SubItems.Add(this.TitleItem);
            this.SubItems.Add(this.LocationItem);
            this.SubItems.Add(this.StartDateItem);
            this.SubItems.Add(this.EndDateItem);
            this.SubItems.Add(this.NoteItem);
            this.View = System.Windows.Forms.View.Details;
            this.TitleItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WUL.Ctrls.GCustomListViewSubItem TitleItem;
        private WUL.Ctrls.GCustomListViewSubItem LocationItem;
        private WUL.Ctrls.GCustomListViewSubItem StartDateItem;
        private WUL.Ctrls.GCustomListViewSubItem EndDateItem;
        private WUL.Ctrls.GCheckBox checkBoxSelect;
        private WUL.Ctrls.GLabel lbName;
        private WUL.Ctrls.GCustomListViewSubItem NoteItem;
    }
}
