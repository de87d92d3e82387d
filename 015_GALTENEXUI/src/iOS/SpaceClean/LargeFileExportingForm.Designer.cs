namespace GALTENEX.UI.iOS.SpaceClean
{
    partial class LargeFileExportingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WUL.Ctrls.GPanel pnlExporting;
        private WUL.Ctrls.GProgressBar progressBarValue;
        private WUL.Ctrls.GLabel lbExporting;
        private WUL.Ctrls.GButton btnExportCancel;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlExporting = new WUL.Ctrls.GPanel();
            this.progressBarValue = new WUL.Ctrls.GProgressBar();
            this.lbExporting = new WUL.Ctrls.GLabel();
            this.btnExportCancel = new WUL.Ctrls.GButton();
            this.pnlExporting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExporting
            // 
            this.pnlExporting.BackColor = System.Drawing.Color.White;
            this.pnlExporting.GControls.Add(this.progressBarValue);
            this.pnlExporting.GControls.Add(this.lbExporting);
            this.pnlExporting.GControls.Add(this.btnExportCancel);
            this.pnlExporting.Location = new System.Drawing.Point(18, 17);
            this.pnlExporting.Name = "pnlExporting";
            this.pnlExporting.Size = new System.Drawing.Size(639, 70);
            this.pnlExporting.TabIndex = 6;
            // 
            // progressBarValue
            // 
            this.progressBarValue.Location = new System.Drawing.Point(13, 35);
            this.progressBarValue.Name = "progressBarValue";
            this.progressBarValue.Size = new System.Drawing.Size(501, 16);
            this.progressBarValue.TabStop = false;
            // 
            // lbExporting
            // 
            this.lbExporting.AutoSize = true;
            this.lbExporting.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbExporting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbExporting.Location = new System.Drawing.Point(10, 12);
            this.lbExporting.Name = "lbExporting";
            this.lbExporting.Size = new System.Drawing.Size(153, 17);
            this.lbExporting.TabIndex = 1;
            this.lbExporting.Text = "Exporting, Please wait...";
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
            // LargeFileExportingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(674, 111);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.pnlExporting);
            this.Location = new System.Drawing.Point(613, 347);
            this.Name = "LargeFileExportingForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.pnlExporting.ResumeLayout(false);
            this.pnlExporting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
