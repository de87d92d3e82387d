/*
 * Shows a space-cleaning scan: StartScan resets the view and fills the flow panel with four
 * CleanKindItem rows, and the host then feeds per-kind state and progress into OnCleanStateChanged
 * and OnCleanProgressChanged, which run on the UI thread through SafeBeginInvoke. ScanAllComplete
 * ends the scan by hiding progress and calling ScanComplete on every row. Button and row clicks
 * are re-raised as the page's own events. tempFileListItem and appListItem are null until
 * StartScan runs, so it must come before any state update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN;
using ZALRELIN.Device;
using ZALRELIN.Utilities.Log;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.SpaceClean
{
    [ToolboxItem(false)]
    public class SpaceScanPage : GUserControl
    {
        /// <summary>
        /// Row for the combined temp, Wechat, App and Widerpread kinds; UpdateKindState also routes
        /// every kind except InvalidApp here.
        /// </summary>
        private CleanKindItem tempFileListItem;
        /// <summary>
        /// Receives sizes for any kind that is not exactly the combined flag value, as
        /// OnCleanStateChanged is written.
        /// </summary>
        private CleanKindItem appListItem;

        private IContainer components;
        private GLinkLabel lkStartTitle;
        private GImage gImage5;
        private GFlowLayoutPanel pnlCleanKinds;
        private GPanel pnlBottom;
        private GImage gImage2;
        private GButton btnBack;
        private GButton btnRescan;
        private GProgressBar progressBar;
        private GLabel lbScaningStatus;
        private GButton btnCancel;

        public event SpaceCleanStartEventHandler ItemStartClick;
        public event SpaceCleanStartEventHandler ItemRescanClick;
        public event EventHandler BackBtnClick;
        public event EventHandler RescanBtnClick;
        public event EventHandler CancelBtnClick;

        public SpaceScanPage()
        {
            InitializeComponent();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            btnRescan.Text = MainConstant.RescanRubbish;
            btnCancel.Text = MainConstant.CancelBtnStr;
            lkStartTitle.Text = ML.GetText("DR_ScaningAllTitle", "Scanning files to clean up and free more space.");
        }

        /// <summary>
        /// Clearing the panel first keeps repeated scans from stacking rows; Rescan is swapped for
        /// Cancel until ScanAllComplete swaps them back.
        /// </summary>
        public void StartScan()
        {
            progressBar.Visible = lbScaningStatus.Visible = true;
            progressBar.Value = 0;
            btnRescan.Visible = false;
            btnCancel.Visible = true;
            lkStartTitle.Text = ML.GetText("DR_ScaningAllTitle", "Scanning files to clean up and free more space.");
            pnlCleanKinds.GControls.Clear();

            // The handlers below compare against this exact flag combination, so changing the set
            // here means changing those checks too.
            tempFileListItem = new CleanKindItem(CleanKind.TempFile | CleanKind.Wechat | CleanKind.App | CleanKind.Widerpread);
            tempFileListItem.ItemStartClick += OnItemStartClick;
            tempFileListItem.ItemRescanClick += new SpaceCleanStartEventHandler(tempFileListItem_ItemRescanClick);
            pnlCleanKinds.GControls.Add(tempFileListItem);

            appListItem = new CleanKindItem(CleanKind.InvalidApp);
            appListItem.ItemStartClick += OnItemStartClick;
            pnlCleanKinds.GControls.Add(appListItem);

            // This row and the Photo row are kept only in the panel; they get click wiring and
            // ScanComplete but no size updates.
            CleanKindItem iTunesTempItem = new CleanKindItem(CleanKind.LargeFile);
            iTunesTempItem.ItemStartClick += OnItemStartClick;
            pnlCleanKinds.GControls.Add(iTunesTempItem);

            CleanKindItem system = new CleanKindItem(CleanKind.Photo);
            system.ItemStartClick += OnItemStartClick;
            pnlCleanKinds.GControls.Add(system);
        }

        /// <summary>
        /// Only the combined row's rescan is forwarded, with this page as sender instead of the
        /// row.
        /// </summary>
        void tempFileListItem_ItemRescanClick(object sender, SpaceCleanStartEventArgs args)
        {
            if (ItemRescanClick != null)
            {
                ItemRescanClick(this, args);
            }
        }

        /// <summary>
        /// Any kind other than the exact combined value, LargeFile or Photo included, updates
        /// appListItem.
        /// </summary>
        public void OnCleanStateChanged(Object sender, CleanKindStateChangedEventArgs args)
        {
            this.SafeBeginInvoke(new MethodInvoker(() =>
            {
                if (args.Kind == (CleanKind.TempFile | CleanKind.Wechat | CleanKind.App | CleanKind.Widerpread))
                {
                    tempFileListItem.TotalSize = args.TotalSize;
                }
                else
                {
                    appListItem.TotalSize = args.TotalSize;
                }
            }));
        }

        /// <summary>
        /// The bar is split in halves: the combined kind fills 0 to 50 and every other kind 50 to
        /// 100. At 80 percent the combined kind gives 80/2 = 40, another kind 50 + 40 = 90; integer
        /// division turns 99 into 49.
        /// </summary>
        public void OnCleanProgressChanged(Object sender, CleanKindProgressChangedEventArgs args)
        {
            this.SafeBeginInvoke(new MethodInvoker(() =>
            {
                if (args.Kind == (CleanKind.TempFile | CleanKind.Wechat | CleanKind.App | CleanKind.Widerpread))
                {
                    progressBar.Value = args.ProgressPercentage / 2;
                }
                else
                {
                    progressBar.Value = 50 + args.ProgressPercentage / 2;
                }
            }));
        }

        /// <summary>
        /// Each panel control is cast to CleanKindItem, which holds because StartScan adds only
        /// those.
        /// </summary>
        public void ScanAllComplete()
        {
            progressBar.Visible = false;
            lbScaningStatus.Visible = false;
            foreach (GControl control in pnlCleanKinds.GControls)
            {
                (control as CleanKindItem).ScanComplete();
            }
            btnRescan.Visible = true;
            btnCancel.Visible = false;
            lkStartTitle.Text = ML.GetText("DR_ScanCompleted", "Clean and Speed up your iPhone now!");
        }

        /// <summary>
        /// A zero size is ignored, so the row keeps the size it had.
        /// </summary>
        public void UpdateKindState(CleanKind kind, long totalSize)
        {
            if (totalSize == 0)
                return;
            if (kind == CleanKind.InvalidApp)
            {
                appListItem.TotalSize = totalSize;
            }
            else
            {
                tempFileListItem.TotalSize = totalSize;
            }
        }

        /// <summary>
        /// The original button stays the sender here, unlike the row events, which pass this page.
        /// </summary>
        private void btnRescan_Click(object sender, EventArgs e)
        {
            if (RescanBtnClick != null)
            {
                RescanBtnClick(sender, e);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (BackBtnClick != null)
            {
                BackBtnClick(sender, e);
            }
        }

        private void OnItemStartClick(object sender, SpaceCleanStartEventArgs args)
        {
            if (ItemStartClick != null)
            {
                ItemStartClick(this, args);
            }
        }

        /// <summary>
        /// Null before the first StartScan.
        /// </summary>
        public CleanKindItem JungleItem { get { return tempFileListItem; } }

        /// <summary>
        /// Listeners are told before the button hides; Rescan is not shown here and reappears only
        /// in ScanAllComplete.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelBtnClick != null)
                CancelBtnClick(this, EventArgs.Empty);
            btnCancel.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnRescan and btnCancel share location 910,11 in pnlBottom, so the visibility toggles
        /// decide which one is seen.
        /// </summary>
        private void InitializeComponent()
        {
            this.lkStartTitle = new GLinkLabel();
            this.gImage5 = new GImage();
            this.pnlCleanKinds = new GFlowLayoutPanel();
            this.pnlBottom = new GPanel();
            this.gImage2 = new GImage();
            this.btnBack = new GButton();
            this.btnRescan = new GButton();
            this.progressBar = new GProgressBar();
            this.lbScaningStatus = new GLabel();
            this.btnCancel = new GButton();
            ((ISupportInitialize)(this.gImage5)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)(this.gImage2)).BeginInit();
            this.SuspendLayout();
            // 
            // lkStartTitle
            // 
            this.lkStartTitle.ActiveLinkColor = Color.FromArgb(13, 162, 234);
            this.lkStartTitle.Font = new Font("Tahoma", 13.5F, FontStyle.Bold);
            this.lkStartTitle.ForeColor = Color.FromArgb(74, 74, 74);
            this.lkStartTitle.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lkStartTitle.LinkColor = Color.FromArgb(88, 88, 88);
            this.lkStartTitle.Location = new Point(78, 57);
            this.lkStartTitle.Name = "lkStartTitle";
            this.lkStartTitle.Size = new Size(900, 54);
            this.lkStartTitle.TabIndex = 8;
            this.lkStartTitle.TabStop = true;
            this.lkStartTitle.Text = "Scanning files to clean up and free more space.";
            this.lkStartTitle.TextAlign = ContentAlignment.BottomLeft;
            this.lkStartTitle.VisitedLinkColor = Color.FromArgb(13, 162, 234);
            // 
            // gImage5
            // 
            this.gImage5.BackColor = Color.FromArgb(235, 235, 235);
            this.gImage5.Location = new Point(80, 160);
            this.gImage5.Name = "gImage5";
            this.gImage5.Size = new Size(900, 1);
            this.gImage5.TabIndex = 9;
            // 
            // pnlCleanKinds
            // 
            this.pnlCleanKinds.Location = new Point(80, 172);
            this.pnlCleanKinds.Name = "pnlCleanKinds";
            this.pnlCleanKinds.Size = new Size(920, 330);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.White;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.GControls.Add(this.gImage2);
            this.pnlBottom.GControls.Add(this.btnBack);
            this.pnlBottom.GControls.Add(this.btnCancel);
            this.pnlBottom.GControls.Add(this.btnRescan);
            this.pnlBottom.Location = new Point(0, 571);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(1070, 54);
            this.pnlBottom.TabIndex = 10;
            // 
            // gImage2
            // 
            this.gImage2.BackColor = Color.FromArgb(235, 235, 235);
            this.gImage2.Dock = DockStyle.Top;
            this.gImage2.Location = new Point(0, 0);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new Size(1070, 1);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundSkin = "BackButton";
            this.btnBack.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.btnBack.Location = new Point(20, 11);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(32, 32);
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnRescan
            // 
            this.btnRescan.Location = new Point(910, 11);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new Size(140, 32);
            this.btnRescan.Text = "Rescan";
            this.btnRescan.Click += new EventHandler(this.btnRescan_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(80, 119);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(900, 16);
            this.progressBar.TabStop = false;
            // 
            // lbScaningStatus
            // 
            this.lbScaningStatus.AutoEllipsis = true;
            this.lbScaningStatus.Font = new Font("Tahoma", 8.25F);
            this.lbScaningStatus.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbScaningStatus.Location = new Point(81, 138);
            this.lbScaningStatus.Name = "lbScaningStatus";
            this.lbScaningStatus.Size = new Size(899, 20);
            this.lbScaningStatus.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(910, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // SpaceScanPage
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.GControls.Add(this.gImage5);
            this.GControls.Add(this.lkStartTitle);
            this.GControls.Add(this.pnlCleanKinds);
            this.GControls.Add(this.pnlBottom);
            this.GControls.Add(this.progressBar);
            this.GControls.Add(this.lbScaningStatus);
            this.Name = "SpaceScanPage";
            this.Size = new Size(1070, 625);
            ((ISupportInitialize)(this.gImage5)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.gImage2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
