using System;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Shown while the iOS device waits for the user to trust this computer: asks to tap Trust on
    /// the device; the connection goes on by itself after that.
    /// </summary>
    [ToolboxItem(false)]
    public class IOSTrustPage : GUserControl
    {
        public IOSTrustPage()
        {
            InitializeComponent();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = ML.GetText("INF_TrustThisComputer", "Trust this computer");
            // The key holds the trust request and a failure message separated by a semicolon; only
            // the request is shown here.
            this.lbContent.Text = MainConstant.iOS7TrustContentStr.Split(new char[] { ';' }, 2)[0].Trim() + "\n\n" +
                ML.GetText("INF_TrustReplugTip", "Unlock the device and tap \"Trust\" in the \"Trust This Computer?\" alert. If you tapped \"Don't Trust\", unplug the device and connect it again.");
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
            this.lbTitle.Text = "Trust this computer";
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
            this.imgGuide.SkinName = "iOSTrustImage";
            // 
            // IOSTrustPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.lbContent);
            this.GControls.Add(this.imgGuide);
            this.Name = "IOSTrustPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgGuide)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel lbTitle;
        private WUL.Ctrls.GLabel lbContent;
        private WUL.Ctrls.GImage imgGuide;
        #endregion
    }
}
