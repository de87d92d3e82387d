/*
 * Presents a start page with four clean-kind cards in a two-by-two grid and a Scan All button in a
 * strip docked at the bottom. Each click handler passes its kind to Start; Scan All passes all
 * four kinds ORed together. Start wraps the kind in SpaceCleanStartEventArgs and raises StartClick
 * with the page as sender. The page runs no clean itself, and subscribers decide what to do with
 * the kind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX;

namespace GALTENEX.UI.iOS.SpaceClean
{
    [ToolboxItem(false)]
    public class SpaceCleanStartPage : GUserControl
    {
        public SpaceCleanStartPage()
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
        /// Each card is a 220×208 panel holding a 220×112 button above a title and a description
        /// label: temp files sit at (196,104), applications at (552,104), large files at (196,326)
        /// and photos at (552,326).
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlStartTop = new WUL.Ctrls.GPanel();
            this.pnlBottom = new WUL.Ctrls.GPanel();
            this.btnScan = new WUL.Ctrls.GButton();
            this.gImage2 = new WUL.Ctrls.GImage();
            this.gPanel4 = new WUL.Ctrls.GPanel();
            this.btnAppClean = new WUL.Ctrls.GButton();
            this.lbUninstallAppDes = new WUL.Ctrls.GLabel();
            this.lbUninstallAppTitle = new WUL.Ctrls.GLabel();
            this.gPanel3 = new WUL.Ctrls.GPanel();
            this.btnPhotoClean = new WUL.Ctrls.GButton();
            this.lbCEPhotoDes = new WUL.Ctrls.GLabel();
            this.lbCEPhotoTitle = new WUL.Ctrls.GLabel();
            this.gPanel2 = new WUL.Ctrls.GPanel();
            this.lbLargeFileDescription = new WUL.Ctrls.GLabel();
            this.lbLargeFileTitle = new WUL.Ctrls.GLabel();
            this.btnLargeFiles = new WUL.Ctrls.GButton();
            this.gPanel1 = new WUL.Ctrls.GPanel();
            this.btnTempFiles = new WUL.Ctrls.GButton();
            this.lbTempFileDescrption = new WUL.Ctrls.GLabel();
            this.lbTempFileTitle = new WUL.Ctrls.GLabel();
            this.pnlStartTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            this.gPanel4.SuspendLayout();
            this.gPanel3.SuspendLayout();
            this.gPanel2.SuspendLayout();
            this.gPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStartTop
            // 
            this.pnlStartTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.pnlStartTop.GControls.Add(this.pnlBottom);
            this.pnlStartTop.GControls.Add(this.gPanel4);
            this.pnlStartTop.GControls.Add(this.gPanel3);
            this.pnlStartTop.GControls.Add(this.gPanel2);
            this.pnlStartTop.GControls.Add(this.gPanel1);
            this.pnlStartTop.Location = new System.Drawing.Point(0, 0);
            this.pnlStartTop.Name = "pnlStartTop";
            this.pnlStartTop.Size = new System.Drawing.Size(990, 625);
            this.pnlStartTop.TabIndex = 2;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.GControls.Add(this.btnScan);
            this.pnlBottom.GControls.Add(this.gImage2);
            this.pnlBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(990, 54);
            this.pnlBottom.TabIndex = 11;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(828, 11);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(140, 32);
            this.btnScan.Text = "Scan All";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // gImage2
            // 
            this.gImage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.gImage2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gImage2.Location = new System.Drawing.Point(0, 0);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(990, 1);
            // 
            // gPanel4
            // 
            this.gPanel4.GControls.Add(this.btnAppClean);
            this.gPanel4.GControls.Add(this.lbUninstallAppDes);
            this.gPanel4.GControls.Add(this.lbUninstallAppTitle);
            this.gPanel4.Location = new System.Drawing.Point(552, 104);
            this.gPanel4.Name = "gPanel4";
            this.gPanel4.Size = new System.Drawing.Size(220, 208);
            // 
            // btnAppClean
            // 
            this.btnAppClean.BackgroundSkin = "SpaceCleanButton";
            this.btnAppClean.GlyphSkin = "SpaceCleanKindIcons(3)";
            this.btnAppClean.Location = new System.Drawing.Point(0, 0);
            this.btnAppClean.Name = "btnAppClean";
            this.btnAppClean.Size = new System.Drawing.Size(220, 112);
            this.btnAppClean.Spacing = 15;
            this.btnAppClean.TextGlyphRelation = WUL.Forms.TextGlyphRelation.TextBellowGlyph;
            this.btnAppClean.Click += new System.EventHandler(this.btnAppClean_Click);
            // 
            // lbUninstallAppDes
            // 
            this.lbUninstallAppDes.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUninstallAppDes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbUninstallAppDes.Location = new System.Drawing.Point(0, 161);
            this.lbUninstallAppDes.Name = "lbUninstallAppDes";
            this.lbUninstallAppDes.Opacity = 0.6D;
            this.lbUninstallAppDes.Size = new System.Drawing.Size(220, 40);
            this.lbUninstallAppDes.TabIndex = 2;
            this.lbUninstallAppDes.Text = "Uninstall Application in batch";
            this.lbUninstallAppDes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbUninstallAppTitle
            // 
            this.lbUninstallAppTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbUninstallAppTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbUninstallAppTitle.Location = new System.Drawing.Point(0, 118);
            this.lbUninstallAppTitle.Name = "lbUninstallAppTitle";
            this.lbUninstallAppTitle.Size = new System.Drawing.Size(220, 40);
            this.lbUninstallAppTitle.TabIndex = 2;
            this.lbUninstallAppTitle.Text = "Erase Application";
            this.lbUninstallAppTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gPanel3
            // 
            this.gPanel3.GControls.Add(this.btnPhotoClean);
            this.gPanel3.GControls.Add(this.lbCEPhotoDes);
            this.gPanel3.GControls.Add(this.lbCEPhotoTitle);
            this.gPanel3.Location = new System.Drawing.Point(552, 326);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new System.Drawing.Size(220, 208);
            // 
            // btnPhotoClean
            // 
            this.btnPhotoClean.BackgroundSkin = "SpaceCleanButton";
            this.btnPhotoClean.GlyphSkin = "SpaceCleanKindIcons(2)";
            this.btnPhotoClean.Location = new System.Drawing.Point(0, 0);
            this.btnPhotoClean.Name = "btnPhotoClean";
            this.btnPhotoClean.Size = new System.Drawing.Size(220, 112);
            this.btnPhotoClean.Spacing = 23;
            this.btnPhotoClean.TextGlyphRelation = WUL.Forms.TextGlyphRelation.TextBellowGlyph;
            this.btnPhotoClean.Click += new System.EventHandler(this.btnPhotoClean_Click);
            // 
            // lbCEPhotoDes
            // 
            this.lbCEPhotoDes.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCEPhotoDes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbCEPhotoDes.Location = new System.Drawing.Point(0, 161);
            this.lbCEPhotoDes.Name = "lbCEPhotoDes";
            this.lbCEPhotoDes.Opacity = 0.6D;
            this.lbCEPhotoDes.Size = new System.Drawing.Size(220, 40);
            this.lbCEPhotoDes.TabIndex = 2;
            this.lbCEPhotoDes.Text = "Compress and Export photos";
            this.lbCEPhotoDes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbCEPhotoTitle
            // 
            this.lbCEPhotoTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbCEPhotoTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbCEPhotoTitle.Location = new System.Drawing.Point(0, 118);
            this.lbCEPhotoTitle.Name = "lbCEPhotoTitle";
            this.lbCEPhotoTitle.Size = new System.Drawing.Size(220, 40);
            this.lbCEPhotoTitle.TabIndex = 2;
            this.lbCEPhotoTitle.Text = "Compress and Export photos";
            this.lbCEPhotoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gPanel2
            // 
            this.gPanel2.GControls.Add(this.lbLargeFileDescription);
            this.gPanel2.GControls.Add(this.lbLargeFileTitle);
            this.gPanel2.GControls.Add(this.btnLargeFiles);
            this.gPanel2.Location = new System.Drawing.Point(196, 326);
            this.gPanel2.Name = "gPanel2";
            this.gPanel2.Size = new System.Drawing.Size(220, 208);
            // 
            // lbLargeFileDescription
            // 
            this.lbLargeFileDescription.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbLargeFileDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbLargeFileDescription.Location = new System.Drawing.Point(0, 161);
            this.lbLargeFileDescription.Name = "lbLargeFileDescription";
            this.lbLargeFileDescription.Opacity = 0.6D;
            this.lbLargeFileDescription.Size = new System.Drawing.Size(220, 40);
            this.lbLargeFileDescription.TabIndex = 2;
            this.lbLargeFileDescription.Text = "Scan and Erase large files";
            this.lbLargeFileDescription.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbLargeFileTitle
            // 
            this.lbLargeFileTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbLargeFileTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbLargeFileTitle.Location = new System.Drawing.Point(0, 118);
            this.lbLargeFileTitle.Name = "lbLargeFileTitle";
            this.lbLargeFileTitle.Size = new System.Drawing.Size(220, 40);
            this.lbLargeFileTitle.TabIndex = 2;
            this.lbLargeFileTitle.Text = "Erase Large Files";
            this.lbLargeFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLargeFiles
            // 
            this.btnLargeFiles.BackgroundSkin = "SpaceCleanButton";
            this.btnLargeFiles.GlyphSkin = "SpaceCleanKindIcons(1)";
            this.btnLargeFiles.Location = new System.Drawing.Point(0, 0);
            this.btnLargeFiles.Name = "btnLargeFiles";
            this.btnLargeFiles.Size = new System.Drawing.Size(220, 112);
            this.btnLargeFiles.Spacing = 15;
            this.btnLargeFiles.TextGlyphRelation = WUL.Forms.TextGlyphRelation.TextBellowGlyph;
            this.btnLargeFiles.Click += new System.EventHandler(this.btnLargeFiles_Click);
            // 
            // gPanel1
            // 
            this.gPanel1.GControls.Add(this.btnTempFiles);
            this.gPanel1.GControls.Add(this.lbTempFileDescrption);
            this.gPanel1.GControls.Add(this.lbTempFileTitle);
            this.gPanel1.Location = new System.Drawing.Point(196, 104);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new System.Drawing.Size(220, 208);
            // 
            // btnTempFiles
            // 
            this.btnTempFiles.BackgroundSkin = "SpaceCleanButton";
            this.btnTempFiles.GlyphSkin = "SpaceCleanKindIcons(0)";
            this.btnTempFiles.Location = new System.Drawing.Point(0, 0);
            this.btnTempFiles.Name = "btnTempFiles";
            this.btnTempFiles.Size = new System.Drawing.Size(220, 112);
            this.btnTempFiles.Spacing = 15;
            this.btnTempFiles.TextGlyphRelation = WUL.Forms.TextGlyphRelation.TextBellowGlyph;
            this.btnTempFiles.Click += new System.EventHandler(this.btnTempFiles_Click);
            // 
            // lbTempFileDescrption
            // 
            this.lbTempFileDescrption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbTempFileDescrption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbTempFileDescrption.Location = new System.Drawing.Point(0, 166);
            this.lbTempFileDescrption.Name = "lbTempFileDescrption";
            this.lbTempFileDescrption.Opacity = 0.6D;
            this.lbTempFileDescrption.Size = new System.Drawing.Size(220, 40);
            this.lbTempFileDescrption.TabIndex = 2;
            this.lbTempFileDescrption.Text = "Erase all system temp files";
            this.lbTempFileDescrption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTempFileTitle
            // 
            this.lbTempFileTitle.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbTempFileTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.lbTempFileTitle.Location = new System.Drawing.Point(0, 123);
            this.lbTempFileTitle.Name = "lbTempFileTitle";
            this.lbTempFileTitle.Size = new System.Drawing.Size(220, 40);
            this.lbTempFileTitle.TabIndex = 2;
            this.lbTempFileTitle.Text = "Erase Temp File";
            this.lbTempFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpaceCleanStartPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlStartTop);
            this.Name = "SpaceCleanStartPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlStartTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            this.gPanel4.ResumeLayout(false);
            this.gPanel3.ResumeLayout(false);
            this.gPanel2.ResumeLayout(false);
            this.gPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public event SpaceCleanStartEventHandler StartClick;

        private System.ComponentModel.IContainer components;
        private WUL.Ctrls.GPanel pnlStartTop;
        private WUL.Ctrls.GButton btnScan;
        private WUL.Ctrls.GButton btnPhotoClean;
        private WUL.Ctrls.GButton btnTempFiles;
        private WUL.Ctrls.GButton btnAppClean;
        private WUL.Ctrls.GButton btnLargeFiles;
        private WUL.Ctrls.GPanel pnlBottom;
        private WUL.Ctrls.GImage gImage2;
        private WUL.Ctrls.GPanel gPanel1;
        private WUL.Ctrls.GPanel gPanel4;
        private WUL.Ctrls.GLabel lbUninstallAppDes;
        private WUL.Ctrls.GLabel lbUninstallAppTitle;
        private WUL.Ctrls.GPanel gPanel3;
        private WUL.Ctrls.GLabel lbCEPhotoDes;
        private WUL.Ctrls.GLabel lbCEPhotoTitle;
        private WUL.Ctrls.GPanel gPanel2;
        private WUL.Ctrls.GLabel lbLargeFileDescription;
        private WUL.Ctrls.GLabel lbLargeFileTitle;
        private WUL.Ctrls.GLabel lbTempFileDescrption;
        private WUL.Ctrls.GLabel lbTempFileTitle;

        #region Private Methods

        /// <summary>
        /// This combination is the only multi-kind value SpaceCleanStartEventArgs accepts; any
        /// other mix passed to Start would throw ArgumentException there.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            Start(ZALRELIN.Device.CleanKind.TempFile | ZALRELIN.Device.CleanKind.LargeFile |
                ZALRELIN.Device.CleanKind.Photo | ZALRELIN.Device.CleanKind.Application);
        }

        private void btnTempFiles_Click(object sender, EventArgs e)
        {
            Start(ZALRELIN.Device.CleanKind.TempFile);
        }

        private void btnLargeFiles_Click(object sender, EventArgs e)
        {
            Start(ZALRELIN.Device.CleanKind.LargeFile);
        }

        private void btnAppClean_Click(object sender, EventArgs e)
        {
            Start(ZALRELIN.Device.CleanKind.Application);
        }

        /// <summary>
        /// Start compress and export photos.
        /// </summary>
        private void btnPhotoClean_Click(object sender, EventArgs e)
        {
            Start(ZALRELIN.Device.CleanKind.Photo);
        }

        /// <summary>
        /// Raises StartClick.
        /// </summary>
        private void Start(ZALRELIN.Device.CleanKind kind)
        {
            // Reading the event into a local first means a handler removed between the null check
            // and the call cannot cause a null invocation; with no subscriber, the click does
            // nothing.
            SpaceCleanStartEventHandler handler = StartClick;
            if (handler != null)
            {
                handler(this, new SpaceCleanStartEventArgs(kind));
            }
        }

        #endregion
    }
}
