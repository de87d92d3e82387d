namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class PhotoWizardPage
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
            try
            {
                for (int i = 0; i < this.photoListControl.GControls.Count; i++)
                {
                    GALTENEX.UI.iOSErase.PhotoListSubControl subControl = this.photoListControl.GControls[i] as GALTENEX.UI.iOSErase.PhotoListSubControl;
                    if (subControl != null)
                        subControl.Dispose();
                }
                this.photoListControl.GControls.Clear();
            }
            catch
            {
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
            this.photoListControl = new WUL.Ctrls.GFlowLayoutPanel();
            this.brSearchBar = new GALTENEX.UI.iOS.PrivacyErase.PrivacySearchBar();
            this.checkboxDateListControl = new GALTENEX.UI.iOSErase.CheckboxDateListControl();
            this.searchEmptyTipControl = new GALTENEX.UI.iOS.PrivacyErase.SearchEmptyTipControl();
            this.SuspendLayout();
            // 
            // photoListControl
            // 
            this.photoListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.photoListControl.Location = new System.Drawing.Point(0, 50);
            this.photoListControl.Name = "photoListControl";
            this.photoListControl.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.photoListControl.Size = new System.Drawing.Size(860, 520);
            this.photoListControl.Scrolling += new System.Windows.Forms.ScrollEventHandler(this.photoListControl_Scrolling);
            this.photoListControl.MouseEnter += new System.EventHandler(this.photoListControl_MouseEnter);
            this.photoListControl.MouseLeave += new System.EventHandler(this.photoListControl_MouseLeave);
            this.photoListControl.SizeChanged += new System.EventHandler(this.photoListControl_SizeChanged);
            // 
            // brSearchBar
            // 
            this.brSearchBar.AllowFilter = true;
            this.brSearchBar.AllowSearch = false;
            this.brSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.brSearchBar.LeftSpace = 20;
            this.brSearchBar.Location = new System.Drawing.Point(0, 0);
            this.brSearchBar.Name = "brSearchBar";
            this.brSearchBar.RightSpace = 0;
            this.brSearchBar.SearchText = "";
            this.brSearchBar.ShowLine = true;
            this.brSearchBar.Size = new System.Drawing.Size(860, 50);
            this.brSearchBar.TabStop = true;
            this.brSearchBar.SearchingFactorChanged += new System.EventHandler(this.brSearchBar_SearchingFactorChanged);
            // 
            // checkboxDateListControl
            // 
            this.checkboxDateListControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.checkboxDateListControl.CheckBoxVisible = true;
            this.checkboxDateListControl.Checked = false;
            this.checkboxDateListControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.checkboxDateListControl.Location = new System.Drawing.Point(20, 50);
            this.checkboxDateListControl.Name = "checkboxDateListControl";
            this.checkboxDateListControl.PhotoCountInfo = "gLabel1";
            this.checkboxDateListControl.RelatedPhotoListControl = null;
            this.checkboxDateListControl.SelectedIndex = -1;
            this.checkboxDateListControl.Size = new System.Drawing.Size(820, 40);
            this.checkboxDateListControl.TabStop = true;
            this.checkboxDateListControl.ReportShowingControlIndex += new GALTENEX.UI.iOSErase.PhotoListSubControl.UpdateShowingChildByIndexHandler(this.curSubListControl_RequestMyShown);
            // 
            // searchEmptyTipControl
            // 
            this.searchEmptyTipControl.AutoSize = true;
            this.searchEmptyTipControl.BackgroundSkin = "SearchTipControl";
            this.searchEmptyTipControl.Location = new System.Drawing.Point(217, 246);
            this.searchEmptyTipControl.Name = "searchEmptyTipControl";
            this.searchEmptyTipControl.Size = new System.Drawing.Size(427, 79);
            this.searchEmptyTipControl.TabIndex = 1;
            this.searchEmptyTipControl.TabStop = true;
            this.searchEmptyTipControl.Visible = false;
            // 
            // PhotoWizardPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.photoListControl);
            this.GControls.Add(this.brSearchBar);
            this.GControls.Add(this.checkboxDateListControl);
            this.GControls.Add(this.searchEmptyTipControl);
            this.Name = "PhotoWizardPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WUL.Ctrls.GFlowLayoutPanel photoListControl;
        private GALTENEX.UI.iOSErase.CheckboxDateListControl checkboxDateListControl;
        private PrivacySearchBar brSearchBar;
        private SearchEmptyTipControl searchEmptyTipControl;



    }
}
