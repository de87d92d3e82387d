/*
 * Shows a modal guide for doing a factory reset on the phone, kept to one instance at a time
 * through static state. ShowGuide blocks until the form closes, then disposes it. The form refuses
 * every close until CloseGuide sets allowClose. Its button asks the wipe manager for an Android
 * factory reset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.Android.FullErase
{
    public class FactoryResetGuideForm : GHostForm
    {
        /// <summary>
        /// Private, so the form is only built by ShowGuide.
        /// </summary>
        private FactoryResetGuideForm(ZALRELIN.Device.IWipeManager wipeManager)
        {
            InitializeComponent();
            this.wipeManager = wipeManager;
        }

        private static FactoryResetGuideForm instance;
        /// <summary>
        /// Close gate read by OnFormClosing. It is reset to false on each ShowGuide and set to true
        /// only by CloseGuide.
        /// </summary>
        private static bool allowClose;
        ZALRELIN.Device.IWipeManager wipeManager;

        private System.ComponentModel.IContainer components;
        private WUL.Ctrls.GImage gImage1;
        private WUL.Ctrls.GLabel lbGuide;
        private WUL.Ctrls.GLinkLabel lkTitle;
        private WUL.Ctrls.GLabel lbRecommend;
        private WUL.Ctrls.GButton btnShowAgain;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.btnShowAgain.Text = Utils.MainConstant.GotItTitle;
        }

        /// <summary>
        /// Does nothing while a guide is already open. ShowDialog blocks here until CloseGuide
        /// closes the form.
        /// </summary>
        public static void ShowGuide(IWin32Window owner, ZALRELIN.Device.IWipeManager wipeManager)
        {
            if (instance == null)
            {
                instance = new FactoryResetGuideForm(wipeManager);
                allowClose = false;
                instance.ShowDialog(owner);
                instance.Dispose();
                instance = null;
            }
        }

        public static void CloseGuide()
        {
            if (instance != null)
            {
                allowClose = true;
                instance.Close();
            }
        }

        /// <summary>
        /// Cancels every close, including the title-bar button, until CloseGuide allows it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !allowClose;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Requests the reset only when a current device and a wipe manager both exist. The form
        /// stays open afterwards.
        /// </summary>
        private void btnShowAgain_Click(object sender, EventArgs e)
        {
            if (GALTENEX.UI.Main.MainForm.CurrentDevice != null && this.wipeManager != null)
            {
                wipeManager.WipeFull(ZALRELIN.Device.FullWipeCategory.AndroidFactoryReset, null, null);
            }
        }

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
            this.gImage1 = new WUL.Ctrls.GImage();
            this.lbGuide = new WUL.Ctrls.GLabel();
            this.lkTitle = new WUL.Ctrls.GLinkLabel();
            this.lbRecommend = new WUL.Ctrls.GLabel();
            this.btnShowAgain = new WUL.Ctrls.GButton();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // gImage1
            // 
            this.gImage1.Location = new System.Drawing.Point(30, 38);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new System.Drawing.Size(198, 256);
            this.gImage1.SkinName = "AndroidResetFactoryImg";
            // 
            // lbGuide
            // 
            this.lbGuide.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbGuide.Location = new System.Drawing.Point(250, 94);
            this.lbGuide.Name = "lbGuide";
            this.lbGuide.Size = new System.Drawing.Size(303, 115);
            this.lbGuide.Text = "1. Setting->Backup & Restore\r\n\r\n2. Select the \"Factory data reset\" then confirm t" +
    "o clear all setting informations.";
            // 
            // lkTitle
            // 
            this.lkTitle.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lkTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkTitle.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkTitle.Location = new System.Drawing.Point(250, 36);
            this.lkTitle.Name = "lkTitle";
            this.lkTitle.Size = new System.Drawing.Size(303, 50);
            this.lkTitle.TabStop = true;
            this.lkTitle.Text = "Factory Data Reset \r\n<font color=\'#FF7800\'>(Very Important)</font>";
            this.lkTitle.UseCompatibleTextRendering = true;
            this.lkTitle.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            // 
            // lbRecommend
            // 
            this.lbRecommend.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbRecommend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbRecommend.Location = new System.Drawing.Point(250, 199);
            this.lbRecommend.Name = "lbRecommend";
            this.lbRecommend.Opacity = 0.6;
            this.lbRecommend.Size = new System.Drawing.Size(303, 69);
            this.lbRecommend.Text = "For the latest important steps, you can erase all your data on your Android phone" +
    ".";
            this.lbRecommend.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnShowAgain
            // 
            this.btnShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowAgain.AutoSize = true;
            this.btnShowAgain.BackgroundSkin = "BlueButton";
            this.btnShowAgain.Location = new System.Drawing.Point(454, 288);
            this.btnShowAgain.MinimumSize = new System.Drawing.Size(99, 32);
            this.btnShowAgain.Name = "btnShowAgain";
            this.btnShowAgain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnShowAgain.Size = new System.Drawing.Size(99, 32);
            this.btnShowAgain.Text = "Show Again";
            this.btnShowAgain.Click += new System.EventHandler(this.btnShowAgain_Click);
            // 
            // FactoryResetGuideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(585, 340);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.gImage1);
            this.GControls.Add(this.lbRecommend);
            this.GControls.Add(this.lbGuide);
            this.GControls.Add(this.lkTitle);
            this.GControls.Add(this.btnShowAgain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactoryResetGuideForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notice";
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
