/*
 * Lays out a fixed 1130×625 page with no behavior of its own. A bold heading and a tip link, whose
 * text comes from the form's resources, sit at the left. A 450-wide grey panel at x=680 holds two
 * skinned, centered images whose bounds overlap.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Syromex.DrFone.Common.Config;
using Syromex.DrFone.Common.GATracker;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Management;
using GALTENEX.UI.Connection;
using GALTENEX.UI.Forms.Dialogs;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Engine;
using WUL.Localization;

namespace GALTENEX.UI.Connection
{
    [ToolboxItem(false)]
    public class RecoveryPage : GUserControl
    {
        private System.ComponentModel.IContainer components;
        private GImage imgConnectFailed;
        private GLabel labConnectionFailed;
        private GLinkLabel lkDFUTip;
        private GPanel pnlRight;
        private GImage imgReady;

        public RecoveryPage()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built and resumed with performLayout false,
        /// so the page lays out its controls only once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecoveryPage));
            this.labConnectionFailed = new WUL.Ctrls.GLabel();
            this.imgConnectFailed = new WUL.Ctrls.GImage();
            this.lkDFUTip = new WUL.Ctrls.GLinkLabel();
            this.pnlRight = new WUL.Ctrls.GPanel();
            this.imgReady = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgConnectFailed)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgReady)).BeginInit();
            this.SuspendLayout();

            this.labConnectionFailed.AutoEllipsis = true;
            this.labConnectionFailed.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.labConnectionFailed.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.labConnectionFailed.Location = new System.Drawing.Point(100, 204);
            this.labConnectionFailed.Name = "labConnectionFailed";
            this.labConnectionFailed.Size = new System.Drawing.Size(450, 71);
            this.labConnectionFailed.TabIndex = 2;
            this.labConnectionFailed.Text = "Failed to Connect";
            this.labConnectionFailed.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            this.imgConnectFailed.Location = new System.Drawing.Point(141, 141);
            this.imgConnectFailed.Name = "imgConnectFailed";
            this.imgConnectFailed.Size = new System.Drawing.Size(169, 294);
            this.imgConnectFailed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgConnectFailed.SkinName = "DFUScreenImg";
            this.imgConnectFailed.TabIndex = 3;

            // 
            // lkDFUTip
            // 
            this.lkDFUTip.ActiveLinkColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lkDFUTip.AutoEllipsis = true;
            this.lkDFUTip.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lkDFUTip.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lkDFUTip.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lkDFUTip.LinkColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lkDFUTip.Location = new System.Drawing.Point(100, 296);
            this.lkDFUTip.Name = "lkDFUTip";
            this.lkDFUTip.Size = new System.Drawing.Size(450, 96);
            this.lkDFUTip.TabStop = true;
            this.lkDFUTip.Text = resources.GetString("lkDFUTip.Text");
            this.lkDFUTip.UseCompatibleTextRendering = true;
            this.lkDFUTip.VisitedLinkColor = System.Drawing.Color.FromArgb(77, 77, 77);

            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.pnlRight.GControls.Add(this.imgReady);
            this.pnlRight.GControls.Add(this.imgConnectFailed);
            this.pnlRight.Location = new System.Drawing.Point(680, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(450, 625);
            this.pnlRight.TabIndex = 24;

            this.imgReady.Location = new System.Drawing.Point(101, 89);
            this.imgReady.Name = "imgReady";
            this.imgReady.Size = new System.Drawing.Size(249, 535);
            this.imgReady.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgReady.SkinName = "ImgUnNormal";
            this.imgReady.TabIndex = 13;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(labConnectionFailed);
            this.GControls.Add(lkDFUTip);
            this.GControls.Add(pnlRight);
            this.Name = "RecoveryPage";
            this.Size = new System.Drawing.Size(1130, 625);
            ((System.ComponentModel.ISupportInitialize)(this.imgConnectFailed)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgReady)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
