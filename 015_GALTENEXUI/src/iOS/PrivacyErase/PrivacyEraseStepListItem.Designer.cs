namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class PrivacyEraseStepListItem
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
            this.lbStepName = new WUL.Ctrls.GLabel();
            this.lbStatus = new WUL.Ctrls.GLabel();
            this.imgStatus = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStepName
            // 
            this.lbStepName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStepName.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbStepName.Location = new System.Drawing.Point(28, 2);
            this.lbStepName.Name = "lbStepName";
            this.lbStepName.Size = new System.Drawing.Size(349, 32);
            this.lbStepName.Text = "gLabel1";
            this.lbStepName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbStatus.Location = new System.Drawing.Point(423, 3);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(47, 30);
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imgStatus
            // 
            this.imgStatus.Location = new System.Drawing.Point(0, 8);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(20, 20);
            this.imgStatus.SkinName = "WipeStateImgs(0)";
            // 
            // PrivacyEraseStepListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.GControls.Add(this.lbStatus);
            this.GControls.Add(this.lbStepName);
            this.GControls.Add(this.imgStatus);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WipingStepListItem";
            this.Size = new System.Drawing.Size(470, 36);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WUL.Ctrls.GLabel lbStepName;
        private WUL.Ctrls.GLabel lbStatus;
        private WUL.Ctrls.GImage imgStatus;
    }
}
