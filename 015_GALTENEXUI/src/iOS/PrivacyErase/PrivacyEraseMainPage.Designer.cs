namespace GALTENEX.UI.iOS.PrivacyErase
{
    partial class PrivacyEraseMainPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainPageControl = new WUL.Ctrls.GPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPageControl
            // 
            this.mainPageControl.Location = new System.Drawing.Point(0, 0);
            this.mainPageControl.Name = "mainPageControl";
            this.mainPageControl.Size = new System.Drawing.Size(1070, 625);
            this.mainPageControl.TabStop = false;
            // 
            // PrivacyEraseMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.mainPageControl);
            this.Name = "PrivacyEraseMainPage";
            this.Size = new System.Drawing.Size(1070, 625);
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).EndInit();
            this.ResumeLayout(false);
        }

        private WUL.Ctrls.GPageControl mainPageControl;
    }
}
