/*
 * Shows the header for a scan or a clean run: an icon, a title, a progress bar, a status line and
 * a stop button, which are swapped for a completion link label when the run ends. Init resets
 * everything to the running state, SetProgress and SetStatusText update it during the run, and
 * Finish hides the running widgets. Calling Init again brings them back, so one control can serve
 * repeated runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using WUL.Ctrls;
using WUL.Localization;

using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.SpaceClean
{
    [ToolboxItem(true)]
    public class ProgressHeaderControl : GUserControl
    {
        private IContainer components;
        private GImage imgScanOrCleanIcon;
        private GLabel lbTitle;
        private GProgressBar progressBar;
        private GButton btnStop;
        private GPanel pnlLine;
        private GLabel lbStatus;
        private GLinkLabel lbCompleted;

        public ProgressHeaderControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The flag chooses only the icon and title; both modes clear the status, zero the bar and
        /// show the stop button.
        /// </summary>
        public void Init(bool isScaning)
        {
            this.lbCompleted.Visible = false;
            this.lbTitle.Visible = this.btnStop.Visible = this.progressBar.Visible = this.lbStatus.Visible = true;
            if (isScaning)
            {
                imgScanOrCleanIcon.SkinName = "CompressScanImg";
                lbTitle.Text = MainConstant.ScaningStr;
            }
            else
            {
                imgScanOrCleanIcon.SkinName = "RubbishCleanIcon";
                lbTitle.Text = ML.GetText("DF_CleaningProcess", "Cleaning junk files, please wait patiently...");
            }

            lbStatus.Text = string.Empty;
            progressBar.Value = 0;
            // Visible was already set above; Enabled is set here as well, since Finish only hides
            // the button.
            btnStop.Visible = btnStop.Enabled = true;
        }

        public void Finish(string title)
        {
            this.lbCompleted.Visible = true;
            // Hides the same four widgets that Init shows, leaving only the icon, the divider line
            // and the completion label.
            this.lbTitle.Visible = this.progressBar.Visible = this.lbStatus.Visible = this.btnStop.Visible = false;
            this.lbCompleted.Text = title;
        }

        public void SetStatusText(string status)
        {
            lbStatus.Text = status;
        }

        public void SetProgress(int progress)
        {
            progressBar.Value = progress;
        }

        /// <summary>
        /// Handlers are attached straight to btnStop.Click, so the sender they get is the button
        /// rather than this control.
        /// </summary>
        public event EventHandler StopButtonClick
        {
            add { btnStop.Click += value; }
            remove { btnStop.Click -= value; }
        }


        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressHeaderControl));
            this.imgScanOrCleanIcon = new WUL.Ctrls.GImage();
            this.lbTitle = new WUL.Ctrls.GLabel();
            this.progressBar = new WUL.Ctrls.GProgressBar();
            this.btnStop = new WUL.Ctrls.GButton();
            this.pnlLine = new WUL.Ctrls.GPanel();
            this.lbStatus = new WUL.Ctrls.GLabel();
            this.lbCompleted = new WUL.Ctrls.GLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.imgScanOrCleanIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // imgScanOrCleanIcon
            // 
            this.imgScanOrCleanIcon.Location = new System.Drawing.Point(-3, 10);
            this.imgScanOrCleanIcon.Name = "imgScanOrCleanIcon";
            this.imgScanOrCleanIcon.Size = new System.Drawing.Size(40, 40);
            this.imgScanOrCleanIcon.SkinName = "CompressScanImg";
            this.imgScanOrCleanIcon.TabIndex = 13;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoEllipsis = true;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbTitle.Location = new System.Drawing.Point(52, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(429, 20);
            this.lbTitle.TabIndex = 10;
            this.lbTitle.Text = "Scaning...";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(55, 33);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(789, 16);
            this.progressBar.TabIndex = 11;
            this.progressBar.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.BackgroundSkin = "StopButton";
            this.btnStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnStop.Location = new System.Drawing.Point(869, 21);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(30, 30);
            this.btnStop.TabIndex = 12;
            // 
            // pnlLine
            // 
            this.pnlLine.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnlLine.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlLine.Location = new System.Drawing.Point(0, 60);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(900, 1);
            this.pnlLine.TabIndex = 14;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoEllipsis = true;
            this.lbStatus.EllipsisPosition = WUL.Ctrls.EllipsisPosition.Word;
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbStatus.Location = new System.Drawing.Point(414, 11);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(429, 20);
            this.lbStatus.TabIndex = 10;
            this.lbStatus.Text = resources.GetString("lbStatus.Text");
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbStatus.UseCompatibleTextRendering = true;
            // 
            // lbCompleted
            // 
            this.lbCompleted.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            this.lbCompleted.AutoEllipsis = true;
            this.lbCompleted.Font = new System.Drawing.Font("Tahoma", 12.5F, System.Drawing.FontStyle.Bold);
            this.lbCompleted.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbCompleted.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbCompleted.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            this.lbCompleted.Location = new System.Drawing.Point(50, 11);
            this.lbCompleted.Name = "lbCompleted";
            this.lbCompleted.Size = new System.Drawing.Size(793, 39);
            this.lbCompleted.TabIndex = 15;
            this.lbCompleted.TabStop = true;
            this.lbCompleted.Text = "gLinkLabel1";
            this.lbCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCompleted.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // ProgressHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.btnStop);
            this.GControls.Add(this.progressBar);
            this.GControls.Add(this.lbStatus);
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.imgScanOrCleanIcon);
            this.GControls.Add(this.pnlLine);
            this.GControls.Add(this.lbCompleted);
            this.Name = "ProgressHeaderControl";
            this.Size = new System.Drawing.Size(900, 61);
            ((System.ComponentModel.ISupportInitialize)(this.imgScanOrCleanIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
