using System.ComponentModel;
using WUL.Ctrls;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Layout of the iOS connection guides: a title and a text on the left, the guide picture on
    /// the right; the pages fill in the texts and the picture.
    /// </summary>
    [ToolboxItem(false)]
    public class IOSGuidePage : GUserControl
    {
        public IOSGuidePage()
        {
            InitializeComponent();
        }

        #region 组件设计器生成的代码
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
            this.lbTitle = new WUL.Ctrls.GLabel();
            this.lbContent = new WUL.Ctrls.GLabel();
            this.imgGuide = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgGuide)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbTitle.Location = new System.Drawing.Point(100, 192);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(480, 50);
            // 
            // lbContent
            // 
            this.lbContent.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbContent.Location = new System.Drawing.Point(100, 254);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(480, 180);
            this.lbContent.Text = "";
            // 
            // imgGuide
            // 
            this.imgGuide.Location = new System.Drawing.Point(780, 91);
            this.imgGuide.Name = "imgGuide";
            this.imgGuide.Size = new System.Drawing.Size(250, 445);
                        // 
            // IOSGuidePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.lbContent);
            this.GControls.Add(this.imgGuide);
            this.Name = "IOSGuidePage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgGuide)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        protected WUL.Ctrls.GLabel lbTitle;
        protected WUL.Ctrls.GLabel lbContent;
        protected WUL.Ctrls.GImage imgGuide;
        #endregion
    }
}
