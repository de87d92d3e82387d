namespace GALTENEX.UI.iOS.SpaceClean
{
    partial class AppUninstallListItem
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
            this.AppNametem = new WUL.Ctrls.GCustomListViewSubItem();
            this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
            this.imgAppIcon = new WUL.Ctrls.GImage();
            this.lbAppName = new WUL.Ctrls.GLabel();
            this.ApkVersionItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.AppSizeItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.AppNametem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAppIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // AppNametem
            // 
            this.AppNametem.GControls.Add(this.checkBoxSelect);
            this.AppNametem.GControls.Add(this.imgAppIcon);
            this.AppNametem.GControls.Add(this.lbAppName);
            this.AppNametem.Name = "AppNametem";
            this.AppNametem.Width = 425;
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelect.Location = new System.Drawing.Point(0, 12);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(36, 36);
            this.checkBoxSelect.Spacing = 0;
            this.checkBoxSelect.TabIndex = 3;
            this.checkBoxSelect.TabStop = true;
            // 
            // imgAppIcon
            // 
            this.imgAppIcon.Location = new System.Drawing.Point(56, 10);
            this.imgAppIcon.Name = "imgAppIcon";
            this.imgAppIcon.Size = new System.Drawing.Size(40, 40);
            this.imgAppIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgAppIcon.SkinName = "AppDefaultIcon";
            // 
            // lbAppName
            // 
            this.lbAppName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAppName.AutoEllipsis = true;
            this.lbAppName.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbAppName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbAppName.Location = new System.Drawing.Point(108, 18);
            this.lbAppName.Name = "lbAppName";
            this.lbAppName.Size = new System.Drawing.Size(311, 25);
            this.lbAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ApkVersionItem
            // 
            this.ApkVersionItem.Name = "ApkVersionItem";
            this.ApkVersionItem.Width = 300;
            // 
            // AppSizeItem
            // 
            this.AppSizeItem.Name = "AppSizeItem";
            this.AppSizeItem.Width = 300;
            // 
            // AppUninstallListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.AppNametem);
            this.GControls.Add(this.ApkVersionItem);
            this.GControls.Add(this.AppSizeItem);
            this.Name = "AppUninstallListItem";
            this.Size = new System.Drawing.Size(1045, 60);
            this.SubItems.Add(this.AppNametem);
            this.SubItems.Add(this.ApkVersionItem);
            this.SubItems.Add(this.AppSizeItem);
            this.View = System.Windows.Forms.View.Details;
            this.AppNametem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgAppIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WUL.Ctrls.GCustomListViewSubItem AppNametem;
        private WUL.Ctrls.GCustomListViewSubItem ApkVersionItem;
        private WUL.Ctrls.GCustomListViewSubItem AppSizeItem;
        private WUL.Ctrls.GCheckBox checkBoxSelect;
        private WUL.Ctrls.GImage imgAppIcon;
        private WUL.Ctrls.GLabel lbAppName;
    }
}
