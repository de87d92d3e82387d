/*
 * A single row in a space-cleanup list that shows one cleanup category: its icon, a localized
 * title, a status or size text, and either a Clean or a Rescan button. The Status setter is the
 * one place that decides which button and the waiting image are shown. TotalSize and ScanComplete
 * move the row out of Init once scan results arrive. Clicking either button raises an event
 * carrying the row's CleanKind, so the owner can start a clean or a new scan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Forms;
using WUL.Localization;

namespace GALTENEX.UI.iOS.SpaceClean
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; rows are created in code with a specific
    /// kind.
    /// </summary>
    [ToolboxItem(false)]
    public class CleanKindItem : GUserControl
    {
        /// <summary>
        /// Read by OnPaint to decide whether to draw the separator under the row.
        /// </summary>
        private bool showBottomLine = false;
        /// <summary>
        /// Last reported scan size in bytes; ScanComplete relies on it staying 0 when nothing was
        /// found.
        /// </summary>
        private long totalSize = 0L;
        private CleanKindItem.CleanItemStatus status = CleanKindItem.CleanItemStatus.Init;
        private IContainer components;
        private GImage imgIcon;
        private GLabel lbKindTitle;
        private GPanel pnlTop;
        private GButton btnClean;
        private GImage imgWaiting;
        private GLabel lbStatus;
        private GButton btnRescan;
        private CleanKind curKind = CleanKind.TempFiles;

        /// <summary>
        /// Clean starts disabled with the waiting image shown until a scan reports. Title and icon
        /// are not set here; they appear on language load or a Kind change.
        /// </summary>
        public CleanKindItem(CleanKind curKind)
        {
            this.InitializeComponent();
            this.curKind = curKind;
            this.btnClean.Enabled = false;
            this.imgWaiting.Visible = true;
        }

        /// <summary>
        /// Rebuilding the text from curKind here keeps the title and default status in the current
        /// language after each language load.
        /// </summary>
        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.UpdateText();
            this.btnClean.Text = ML.GetText("DR_CleanBtn", "Clean");
            this.btnRescan.Text = MainConstant.RescanRubbish;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Resetting to Init disables Clean and shows the waiting image; for TempFiles and App
            // it also blanks lbStatus.
            this.Status = CleanKindItem.CleanItemStatus.Init;
            this.IsFullJungleScaning = true;
        }

        /// <summary>
        /// Maps the current kind to an icon skin, a title and a default status line. TempFiles and
        /// App have no default status, so lbStatus is cleared for them; a kind outside the switch
        /// leaves all three empty.
        /// </summary>
        private void UpdateText()
        {
            string str1 = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            switch (this.curKind)
            {
                case CleanKind.TempFiles:
                    str2 = "SpaceCleanKindSmallIcons(0)";
                    str1 = ML.GetText("DF_TempFile_Title", "Temp Files");
                    break;
                case CleanKind.LargeFiles:
                    str2 = "SpaceCleanKindSmallIcons(1)";
                    str1 = ML.GetText("DF_LargeFile_Title", "Large Files");
                    str3 = ML.GetText("DF_LargeFile_Status", "Help you to scan and clean large files.");
                    break;
                case CleanKind.Photo:
                    str2 = "SpaceCleanKindSmallIcons(2)";
                    str1 = ML.GetText("DF_PhotoClean_Title", "Photo");
                    str3 = ML.GetText("DF_PhotoClean_Status", "Save image space by compressing and exporting some images");
                    break;
                case CleanKind.App:
                    str2 = "SpaceCleanKindSmallIcons(3)";
                    str1 = ML.GetText("DF_AppClean_Title", "Application");
                    break;
            }
            this.lbKindTitle.Text = str1;
            this.imgIcon.SkinName = str2;
            this.lbStatus.Text = str3;
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.showBottomLine)
                return;
            // Height - 1 keeps the one-pixel separator inside the client area, where it would
            // otherwise be clipped.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(235, 235, 235), 1f), new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
        }

        public CleanKind Kind
        {
            get
            {
                return this.curKind;
            }
            set
            {
                // An unchanged kind skips the text and icon refresh.
                if (this.curKind == value)
                    return;
                this.curKind = value;
                this.UpdateText();
            }
        }

        public long TotalSize
        {
            get
            {
                return this.totalSize;
            }
            // A zero or negative size is stored but leaves the label and status as they are. A
            // positive size such as 5000 replaces the label with the formatted size in orange and
            // moves the row to ReadyClean.
            set
            {
                this.totalSize = value;
                if (this.totalSize <= 0L)
                    return;
                this.lbStatus.Text = CommonNewUtil.GetFileSizeStr(this.totalSize);
                this.lbStatus.ForeColor = Color.FromArgb(byte.MaxValue, (byte)120, (byte)0);
                // Skips re-running the Status setter, and its button toggling, when the row is
                // already ReadyClean.
                if (this.Status == CleanKindItem.CleanItemStatus.ReadyClean)
                    return;
                this.Status = CleanKindItem.CleanItemStatus.ReadyClean;
            }
        }

        public bool IsFullJungleScaning { get; set; }

        public CleanKindItem.CleanItemStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                // The UI is re-applied even when the value is unchanged; values without a case,
                // such as Rescaning, only store the value.
                this.status = value;
                switch (this.status)
                {
                    case CleanKindItem.CleanItemStatus.Init:
                        if (this.Kind == CleanKind.TempFiles || this.Kind == CleanKind.App)
                            this.lbStatus.Text = string.Empty;
                        this.btnClean.Visible = true;
                        this.btnClean.Enabled = false;
                        this.imgWaiting.Visible = true;
                        this.btnRescan.Visible = false;
                        break;
                    case CleanKindItem.CleanItemStatus.ReadyClean:
                        this.btnClean.Enabled = true;
                        this.btnClean.Visible = true;
                        this.btnRescan.Visible = false;
                        this.imgWaiting.Visible = false;
                        break;
                    case CleanKindItem.CleanItemStatus.Rescan:
                        // Only TempFiles gets a Rescan button; for every other kind, Rescan looks
                        // the same as ReadyClean.
                        if (this.Kind == CleanKind.TempFiles)
                        {
                            this.lbStatus.Text = string.Empty;
                            this.btnRescan.Visible = true;
                            this.btnRescan.Enabled = true;
                            this.btnClean.Visible = false;
                            this.imgWaiting.Visible = false;
                            break;
                        }
                        this.btnClean.Enabled = true;
                        this.btnClean.Visible = true;
                        this.btnRescan.Visible = false;
                        this.imgWaiting.Visible = false;
                        break;
                }
            }
        }

        public bool ShowBottomLine
        {
            get
            {
                return this.showBottomLine;
            }
            set
            {
                this.showBottomLine = value;
                // Repaint so OnPaint adds or removes the separator right away.
                this.Invalidate();
            }
        }

        /// <summary>
        /// TempFiles with a total of 0 offers a rescan instead of a clean; every other combination,
        /// including a size of 0 for other kinds, becomes ReadyClean.
        /// </summary>
        public void ScanComplete()
        {
            if (this.TotalSize == 0L && this.Kind == CleanKind.TempFiles)
            {
                this.Status = CleanKindItem.CleanItemStatus.Rescan;
            }
            else
            {
                this.Status = CleanKindItem.CleanItemStatus.ReadyClean;
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            this.Start();
        }

        private void Start()
        {
            // Copying the delegate to a local means the null check and the call use the same
            // subscriber list.
            SpaceCleanStartEventHandler handler = this.ItemStartClick;
            if (handler == null)
                return;
            handler(this, new SpaceCleanStartEventArgs(this.curKind));
        }

        public event SpaceCleanStartEventHandler ItemStartClick;

        public event SpaceCleanStartEventHandler ItemRescanClick;

        private void btnRescan_Click(object sender, EventArgs e)
        {
            // Switching to ReadyClean first hides Rescan and shows an enabled Clean, then
            // listeners are told to scan again.
            this.Status = CleanKindItem.CleanItemStatus.ReadyClean;
            SpaceCleanStartEventHandler handler = this.ItemRescanClick;
            if (handler == null)
                return;
            handler(this, new SpaceCleanStartEventArgs(this.curKind));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnClean and btnRescan share the location (793, 12), and Status makes only one of them
        /// visible; imgWaiting sits to their right at 868.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbKindTitle = new GLabel();
            this.pnlTop = new GPanel();
            this.imgWaiting = new GImage();
            this.imgIcon = new GImage();
            this.btnClean = new GButton();
            this.lbStatus = new GLabel();
            this.btnRescan = new GButton();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)this.imgWaiting).BeginInit();
            ((ISupportInitialize)this.imgIcon).BeginInit();
            this.SuspendLayout();
            // 
            // lbKindTitle
            // 
            this.lbKindTitle.Font = new Font("Tahoma", 10.5f, FontStyle.Bold);
            this.lbKindTitle.ForeColor = Color.FromArgb(88, 88, 88);
            this.lbKindTitle.Location = new Point(56, 8);
            this.lbKindTitle.Name = "lbKindTitle";
            this.lbKindTitle.Size = new Size(294, 40);
            this.lbKindTitle.Text = "iOS System Tune-up";
            this.lbKindTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.GControls.Add(this.lbKindTitle);
            this.pnlTop.GControls.Add(this.imgWaiting);
            this.pnlTop.GControls.Add(this.imgIcon);
            this.pnlTop.GControls.Add(this.btnRescan);
            this.pnlTop.GControls.Add(this.btnClean);
            this.pnlTop.GControls.Add(this.lbStatus);
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(900, 56);
            // 
            // imgWaiting
            // 
            this.imgWaiting.Location = new Point(868, 12);
            this.imgWaiting.Name = "imgWaiting";
            this.imgWaiting.Size = new Size(32, 32);
            this.imgWaiting.SkinName = "WaitAnimateImg";
            // 
            // imgIcon
            // 
            this.imgIcon.Location = new Point(0, 12);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new Size(32, 32);
            this.imgIcon.SkinName = "DeviTuneupListIcon";
            // 
            // btnClean
            // 
            this.btnClean.BackgroundSkin = "WhiteButton";
            this.btnClean.Location = new Point(793, 12);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new Size(75, 32);
            this.btnClean.Text = "Clean";
            this.btnClean.Click += new EventHandler(this.btnClean_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoEllipsis = true;
            this.lbStatus.EllipsisPosition = EllipsisPosition.Middle;
            this.lbStatus.Font = new Font("Tahoma", 10.5f);
            this.lbStatus.ForeColor = Color.FromArgb(88, 88, 88);
            this.lbStatus.Location = new Point(282, 8);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Opacity = 0.8;
            this.lbStatus.Size = new Size(500, 40);
            this.lbStatus.TabIndex = 12;
            this.lbStatus.Text = "120MB";
            this.lbStatus.TextAlign = ContentAlignment.MiddleRight;
            this.lbStatus.UseCompatibleTextRendering = true;
            // 
            // btnRescan
            // 
            this.btnRescan.BackgroundSkin = "WhiteButton";
            this.btnRescan.Location = new Point(793, 12);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new Size(75, 32);
            this.btnRescan.Text = "Rescan";
            this.btnRescan.Click += new EventHandler(this.btnRescan_Click);
            // 
            // CleanKindItem
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlTop);
            this.Margin = new Padding(0, 0, 0, 1);
            this.Name = "CleanKindItem";
            this.Size = new Size(900, 56);
            this.pnlTop.ResumeLayout(false);
            ((ISupportInitialize)this.imgWaiting).EndInit();
            ((ISupportInitialize)this.imgIcon).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Row states applied through the Status setter.
        /// </summary>
        public enum CleanItemStatus
        {
            Init,
            ReadyClean,
            Rescan,
            Rescaning,
        }
    }
}
