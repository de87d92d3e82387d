namespace GALTENEX.UI.iOS.SpaceClean
{
    partial class AppUninstallingForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlExporting = new WUL.Ctrls.GPanel();
            this.progressBarValue = new WUL.Ctrls.GProgressBar();
            this.lbUninstalling = new WUL.Ctrls.GLabel();
            this.btnExportCancel = new WUL.Ctrls.GButton();
            this.pnlExporting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExporting
            // 
            this.pnlExporting.BackColor = System.Drawing.Color.White;
            this.pnlExporting.GControls.Add(this.progressBarValue);
            this.pnlExporting.GControls.Add(this.lbUninstalling);
            this.pnlExporting.GControls.Add(this.btnExportCancel);
            this.pnlExporting.Location = new System.Drawing.Point(18, 17);
            this.pnlExporting.Name = "pnlExporting";
            this.pnlExporting.Size = new System.Drawing.Size(639, 82);
            this.pnlExporting.TabIndex = 6;
            // 
            // progressBarValue
            // 
            this.progressBarValue.Location = new System.Drawing.Point(13, 35);
            this.progressBarValue.Name = "progressBarValue";
            this.progressBarValue.Size = new System.Drawing.Size(501, 16);
            this.progressBarValue.TabStop = false;
            // 
            // lbUninstalling
            // 
            this.lbUninstalling.AutoSize = true;
            this.lbUninstalling.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbUninstalling.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbUninstalling.Location = new System.Drawing.Point(10, 12);
            this.lbUninstalling.Name = "lbUninstalling";
            this.lbUninstalling.Size = new System.Drawing.Size(160, 17);
            this.lbUninstalling.TabIndex = 1;
            this.lbUninstalling.Text = "Uninstalling, Please wait...";
            // 
            // btnExportCancel
            // 
            this.btnExportCancel.BackgroundSkin = "WhiteSmallButton";
            this.btnExportCancel.Location = new System.Drawing.Point(539, 29);
            this.btnExportCancel.Name = "btnExportCancel";
            this.btnExportCancel.Size = new System.Drawing.Size(88, 22);
            this.btnExportCancel.Text = "Cancel";
            this.btnExportCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AppUninstallingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(674, 111);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.pnlExporting);
            this.Location = new System.Drawing.Point(613, 347);
            this.Name = "AppUninstallingForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.pnlExporting.ResumeLayout(false);
            this.pnlExporting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WUL.Ctrls.GPanel pnlExporting;
        private WUL.Ctrls.GProgressBar progressBarValue;
        private WUL.Ctrls.GLabel lbUninstalling;
        private WUL.Ctrls.GButton btnExportCancel;
    }
}
