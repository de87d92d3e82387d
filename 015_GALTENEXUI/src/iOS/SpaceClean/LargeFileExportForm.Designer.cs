namespace GALTENEX.UI.iOS.SpaceClean
{
    partial class LargeFileExportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WUL.Ctrls.GEdit editTextPath;
        private WUL.Ctrls.GLabel lblDes;
        private WUL.Ctrls.GButton btnBrowse;
        private WUL.Ctrls.GLabel lblFreeDiskSpace;
        private WUL.Ctrls.GLabel lbCaution;
        private WUL.Ctrls.GLabel lblRequire;
        private WUL.Ctrls.GLabel lbRequire;
        private WUL.Ctrls.GLabel lbFreeDisk;
        private WUL.Ctrls.GButton btnCancel;
        private WUL.Ctrls.GButton btnExport;
        private WUL.Ctrls.GPanel pnlStart;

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
            this.lblDes = new WUL.Ctrls.GLabel();
            this.btnBrowse = new WUL.Ctrls.GButton();
            this.lblFreeDiskSpace = new WUL.Ctrls.GLabel();
            this.lbCaution = new WUL.Ctrls.GLabel();
            this.lblRequire = new WUL.Ctrls.GLabel();
            this.lbRequire = new WUL.Ctrls.GLabel();
            this.lbFreeDisk = new WUL.Ctrls.GLabel();
            this.btnCancel = new WUL.Ctrls.GButton();
            this.btnExport = new WUL.Ctrls.GButton();
            this.pnlStart = new WUL.Ctrls.GPanel();
            this.editTextPath = new WUL.Ctrls.GEdit();
            this.pnlStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDes.Location = new System.Drawing.Point(24, 14);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(126, 17);
            this.lblDes.Text = "Select export Path:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackgroundSkin = "btnExploreFolder";
            this.btnBrowse.Font = new System.Drawing.Font("Open Sans", 9F);
            this.btnBrowse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.btnBrowse.Location = new System.Drawing.Point(425, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFreeDiskSpace
            // 
            this.lblFreeDiskSpace.AutoSize = true;
            this.lblFreeDiskSpace.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblFreeDiskSpace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblFreeDiskSpace.Location = new System.Drawing.Point(236, 79);
            this.lblFreeDiskSpace.Name = "lblFreeDiskSpace";
            this.lblFreeDiskSpace.Size = new System.Drawing.Size(97, 14);
            this.lblFreeDiskSpace.TabIndex = 4;
            this.lblFreeDiskSpace.Text = "Free Disk Space:";
            this.lblFreeDiskSpace.SizeChanged += new System.EventHandler(this.lblRequire_SizeChanged);
            // 
            // lbCaution
            // 
            this.lbCaution.AutoHeight = true;
            this.lbCaution.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbCaution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(80)))), ((int)(((byte)(99)))));
            this.lbCaution.Location = new System.Drawing.Point(26, 107);
            this.lbCaution.Name = "lbCaution";
            this.lbCaution.Size = new System.Drawing.Size(423, 13);
            this.lbCaution.TabIndex = 1;
            this.lbCaution.Text = "lblCaution";
            this.lbCaution.Visible = false;
            // 
            // lblRequire
            // 
            this.lblRequire.AutoSize = true;
            this.lblRequire.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblRequire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblRequire.Location = new System.Drawing.Point(26, 79);
            this.lblRequire.Name = "lblRequire";
            this.lblRequire.Size = new System.Drawing.Size(52, 14);
            this.lblRequire.TabIndex = 2;
            this.lblRequire.Text = "Require:";
            this.lblRequire.SizeChanged += new System.EventHandler(this.lblRequire_SizeChanged);
            // 
            // lbRequire
            // 
            this.lbRequire.AutoSize = true;
            this.lbRequire.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbRequire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(227)))));
            this.lbRequire.Location = new System.Drawing.Point(82, 79);
            this.lbRequire.Name = "lbRequire";
            this.lbRequire.Size = new System.Drawing.Size(34, 14);
            this.lbRequire.Text = "0 MB";
            // 
            // lbFreeDisk
            // 
            this.lbFreeDisk.AutoSize = true;
            this.lbFreeDisk.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbFreeDisk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbFreeDisk.Location = new System.Drawing.Point(340, 79);
            this.lbFreeDisk.Name = "lbFreeDisk";
            this.lbFreeDisk.Size = new System.Drawing.Size(55, 14);
            this.lbFreeDisk.Text = "1000 MB";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(233, 146);
            this.btnCancel.MinimumSize = new System.Drawing.Size(100, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.AutoSize = true;
            this.btnExport.BackgroundSkin = "BlueButton";
            this.btnExport.Location = new System.Drawing.Point(350, 146);
            this.btnExport.MinimumSize = new System.Drawing.Size(100, 32);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnExport.Size = new System.Drawing.Size(100, 32);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.SizeChanged += new System.EventHandler(this.lblRequire_SizeChanged);
            // 
            // pnlStart
            // 
            this.pnlStart.GControls.Add(this.lbCaution);
            this.pnlStart.GControls.Add(this.lblDes);
            this.pnlStart.GControls.Add(this.editTextPath);
            this.pnlStart.GControls.Add(this.btnCancel);
            this.pnlStart.GControls.Add(this.btnExport);
            this.pnlStart.GControls.Add(this.btnBrowse);
            this.pnlStart.GControls.Add(this.lbFreeDisk);
            this.pnlStart.GControls.Add(this.lblFreeDiskSpace);
            this.pnlStart.GControls.Add(this.lbRequire);
            this.pnlStart.GControls.Add(this.lblRequire);
            this.pnlStart.Location = new System.Drawing.Point(1, 1);
            this.pnlStart.Name = "pnlStart";
            this.pnlStart.Size = new System.Drawing.Size(480, 192);
            // 
            // editTextPath
            // 
            this.editTextPath.AutoSize = false;
            this.editTextPath.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.editTextPath.Location = new System.Drawing.Point(24, 38);
            this.editTextPath.Name = "editTextPath";
            this.editTextPath.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.editTextPath.Size = new System.Drawing.Size(390, 32);
            this.editTextPath.TabStop = true;
            this.editTextPath.TextChanged += new System.EventHandler(this.editTextPath_TextChanged);
            // 
            // LargeFileExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 194);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.pnlStart);
            this.Name = "LargeFileExportForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.pnlStart.ResumeLayout(false);
            this.pnlStart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
