/*
 * Drives one page that scans an iOS device for junk files and then cleans the kinds the user
 * checks. StartScan and btnClean_Click each start an IAsyncTask through the space-clean manager
 * and pass OnScanCompleted as the shared completion callback, with isCleaning telling the two runs
 * apart. While a task runs, manager_ChangeHandle updates per-kind sizes in the list rows and
 * task_ProgressChanged moves the progress header. Both also forward totals and progress to outside
 * listeners, but only during a full scan that has a page owner. The manager handler is detached on
 * completion and on back, and re-attached with a remove-then-add before each run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WUL.Ctrls;
using ZALRELIN.Apple;
using ZALRELIN.Common;
using ZALRELIN.Device;
using WUL.Core;
using WUL.Localization;
using GALTENEX.UI.Configs;
using GALTENEX.UI.Utils;
using GALTENEX.UI.Main;
using Syromex.AppFramework.Foundation;
using Syromex.DrFone.Common.GATracker;
using DrFone.OnlineRating;
using MsgBox = Syromex.DrFone.Common.MsgBox;

namespace GALTENEX.UI.iOS.SpaceClean
{
    /// <summary>
    /// Carries a clean kind, the path last reported and the running junk total; OnStateChanged
    /// fills it with the aggregate IOSJunkFiles kind and the JunkFilesManager total.
    /// </summary>
    public class CleanKindStateChangedEventArgs : EventArgs
    {
        public CleanKindStateChangedEventArgs(CleanKind kind, string path, long totalSize)
        {
            this.Kind = kind;
            this.Path = path;
            this.TotalSize = totalSize;
        }

        public CleanKind Kind { get; private set; }
        public string Path { get; private set; }
        public long TotalSize { get; private set; }
    }

    /// <summary>
    /// Adds the clean kind to a standard progress event; the percentage goes to the base class and
    /// the user state is null.
    /// </summary>
    public class CleanKindProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public CleanKindProgressChangedEventArgs(CleanKind kind, int progress)
            : base(progress, null)
        {
            this.Kind = kind;
        }

        public CleanKind Kind { get; private set; }
    }

    [ToolboxItem(false)]
    public class SystemJunglesCleanPage : GUserControl
    {
        public event CleanKindStateChangedEventHandler CleanKindStateChanged;
        public event CleanKindProgressChangedEventHandler CleanKindProgressChanged;
        public event EventHandler BackBtnClick;
        public event SyncCompletedHandler ScanFinished;
        /// <summary>
        /// Supplies the scan and clean tasks, the per-kind size totals and the ChangeHandle content
        /// events that drive the rows.
        /// </summary>
        private ISpaceCleanManager manager;
        /// <summary>
        /// Current scan or clean task, or null when none runs. OnScanCompleted clears it and
        /// returns early if it is already null, so a second completion does no UI work.
        /// </summary>
        private IAsyncTask task;

        /// <summary>
        /// Parent row for the three cache kinds; whenever any child changes, its size is reset to
        /// the CacheManager total.
        /// </summary>
        private SysJungleListItem cacheItem;
        private SysJungleSubListItem photoSyncSubItem;
        private SysJungleSubListItem mediaSyncSubItem;
        private SysJungleSubListItem pvCacheSubItem;

        private SysJungleListItem tempFileItem;
        private SysJungleListItem logItem;

        private SysJungleListItem uselessFileItem;

        /// <summary>
        /// True from the Clean click until the next StartScan. It switches OnScanCompleted to its
        /// clean branch and silences the outward state and progress events.
        /// </summary>
        private bool isCleaning;
        /// <summary>
        /// Set when the clean includes the UseLess kind; after a successful clean it arms the
        /// disconnect handler that shows the restart message.
        /// </summary>
        private bool isUselessChecked;
        private IIOSMainEraser owner;

        /// <summary>
        /// Optional external row that mirrors this page's status and total; it may be null, and
        /// every use here is guarded.
        /// </summary>
        private CleanKindItem pageOwner;

        private IContainer components;
        private GFlowLayoutPanel pnlCleanKinds;
        private GPanel pnlBottom;
        private GImage gImage2;
        private GButton btnBack;
        private GButton btnClean;
        private GPanel pnlScanning;
        private GButton btnRescan;
        private ProgressHeaderControl progressHeaderControl;

        /// <summary>
        /// The controls exist once InitializeComponent returns, but the list rows are only built by
        /// InitList on each StartScan.
        /// </summary>
        public SystemJunglesCleanPage(IIOSMainEraser owner, ISpaceCleanManager manager)
        {
            this.InitializeComponent();
            this.manager = manager;

            this.owner = owner;
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            btnClean.Text = ML.GetText("DR_CleanBtn", "Clean");
            btnRescan.Text = MainConstant.RescanRubbish;
        }

        /// <summary>
        /// Rebuilds every row from scratch, so sizes and check states from an earlier run are
        /// dropped. The three cache sub-rows are added to the panel as siblings and are also
        /// registered as children of cacheItem, which starts expanded.
        /// </summary>
        private void InitList()
        {
            pnlCleanKinds.GControls.Clear();

            cacheItem = new SysJungleListItem(CleanKind.IOSCache);
            pnlCleanKinds.GControls.Add(cacheItem);
            photoSyncSubItem = new SysJungleSubListItem(CleanKind.IOSPhotoSyncCache);
            pnlCleanKinds.GControls.Add(photoSyncSubItem);
            mediaSyncSubItem = new SysJungleSubListItem(CleanKind.IOSMediaCache);
            pnlCleanKinds.GControls.Add(mediaSyncSubItem);
            pvCacheSubItem = new SysJungleSubListItem(CleanKind.IOSPhotoVideo);
            pnlCleanKinds.GControls.Add(pvCacheSubItem);

            cacheItem.AddChild(photoSyncSubItem);
            cacheItem.AddChild(mediaSyncSubItem);
            cacheItem.AddChild(pvCacheSubItem);
            cacheItem.Expanded = true;

            tempFileItem = new SysJungleListItem(CleanKind.IOSTempFile);
            pnlCleanKinds.GControls.Add(tempFileItem);

            logItem = new SysJungleListItem(CleanKind.IOSLogsFile);
            pnlCleanKinds.GControls.Add(logItem);

            uselessFileItem = new SysJungleListItem(CleanKind.UseLess);
            pnlCleanKinds.GControls.Add(uselessFileItem);
        }

        /// <summary>
        /// Resets the owner's total, records whether this is a full scan, then starts scanning six
        /// kinds combined as a flag set. Both buttons stay hidden until OnScanCompleted picks one.
        /// </summary>
        public void StartScan(CleanKindItem pageOwner, bool isFullJungleScan)
        {
            GATracker.Instance.WSTrackEvent("Erase_Junk_Files_Process", "Start_Scan", string.Empty, null);

            this.pageOwner = pageOwner;
            if (this.pageOwner != null)
            {
                this.pageOwner.TotalSize = 0;

                this.pageOwner.IsFullJungleScaning = isFullJungleScan;
            }

            isCleaning = false;
            progressHeaderControl.Init(true);

            InitList();
            btnClean.Visible = btnRescan.Visible = false;

            // The same serial keys the last-used time that is handed to the useless-files manager
            // after the scan task is created.
            string serialNumber = MainForm.CurrentDevice.Connection.DeviceInfo.PSN;
            task = manager.ScanSpace(ZALRELIN.Device.CleanKind.IOSLogsFile
                | ZALRELIN.Device.CleanKind.IOSTempFile
                | ZALRELIN.Device.CleanKind.IOSPhotoVideo
                | ZALRELIN.Device.CleanKind.IOSMediaCache
                | ZALRELIN.Device.CleanKind.IOSPhotoSyncCache
                | ZALRELIN.Device.CleanKind.UseLess
                                                , OnScanCompleted, null);

            manager.JunkFilesManager.UselessFilesManager.SetLastUserTime(
                UserDataConfig.DataCollectConfig.UsageInfo.GetLastUsedTime(serialNumber));
            // Removing before adding keeps exactly one subscription, even when a rescan calls this
            // again on the same manager.
            manager.ChangeHandle -= manager_ChangeHandle;
            manager.ChangeHandle += manager_ChangeHandle;

            // Each run creates a new task object, so the progress handler is attached to it here.
            task.ProgressChanged += task_ProgressChanged;
        }

        /// <summary>
        /// Completion callback shared by scan and clean. For cleans, the rating result and the
        /// erase-completed event are sent before the null-task check. The task is then cleared and
        /// the manager handler detached, so late content events stop updating the rows.
        /// </summary>
        private void OnScanCompleted(object sender, SyncCompletedEventArgs args)
        {
            if (isCleaning)
            {
                DrFone.OnlineRating.RatingConfig.GetInstance().Result = args.Result == SyncResult.Success ? OperateResult.CleanSuccess : OperateResult.CleanFailure;

                GATracker.Instance.WSTrackEvent("Erase_Junk_Files_Process", "Erase_Completed", new Dictionary<string, string>
                {
                    {"Result", args.Result == SyncResult.Success ? "Success": "Fail"},
                    {"Time",args.ElapsedTime.TotalSeconds.ToString()+"s"}
                });
            }

            if (task == null)
            {
                return;
            }
            task = null;

            manager.ChangeHandle -= manager_ChangeHandle;
            // The UI update reads the final totals from the manager, chooses which bottom button
            // to show, and writes the header text.
            SafeBeginInvoke(new MethodInvoker(() =>
            {
                Trace.WriteLine("<SystemJunglesCleanPage> UselessFilesManager totalSize1: " + manager.JunkFilesManager.UselessFilesManager.TotalSize);
                uselessFileItem.ItemTotalSize = manager.JunkFilesManager.UselessFilesManager.TotalSize;
                long totalSize = manager.JunkFilesManager.TotalSize;
                // Both buttons sit at the same spot, and for any non-negative total exactly one
                // shows: Clean after a scan that found bytes, Rescan after a clean or an empty
                // scan.
                btnClean.Visible = !isCleaning && totalSize > 0;
                btnRescan.Visible = isCleaning || totalSize == 0;
                string text = string.Empty;
                if (!isCleaning)
                {
                    string size = CommonNewUtil.GetFileSizeStr(totalSize);
                    GATracker.Instance.WSTrackEvent("Erase_Junk_Files_Process", "Scan_Done", new Dictionary<string, string>
                    {
                        {"Result", args.Result == SyncResult.Success ? "Success" : "Fail"},
                        {"Size",size }
                    });

                    text = string.Format(ML.GetText("DF_CanCleanSize", "<font color='#FF7800'>{0}</font> can be cleaned up."), size);
                    // An empty scan leaves nothing to clean, so the owner row moves straight to
                    // Rescan.
                    if (totalSize == 0 && this.pageOwner != null)
                    {
                        this.pageOwner.Status = CleanKindItem.CleanItemStatus.Rescan;
                    }
                }
                else
                {
                    // Freed space is the total stored at the Clean click minus what the manager
                    // still reports; for example, 500 MB before and 120 MB left shows 380 MB.
                    text = string.Format(ML.GetText("DF_HasCleanedSizeTitle", "<font color='#FF7800'>{0}</font> has been cleaned up."),
                        CommonNewUtil.GetFileSizeStr(totalSizeBeforeCleaning - manager.JunkFilesManager.TotalSize));
                    if (this.pageOwner != null)
                    {
                        this.pageOwner.Status = CleanKindItem.CleanItemStatus.Rescan;
                    }
                }

                this.progressHeaderControl.Finish(text);

                cacheItem.Complete(isCleaning);
                tempFileItem.Complete(isCleaning);
                logItem.Complete(isCleaning);
                uselessFileItem.Complete(isCleaning);

                // ScanFinished fires only for scans, never for cleans.
                if (!isCleaning && ScanFinished != null)
                {
                    this.ScanFinished(this, args);
                }
            }));

            // Only a successful clean that included the UseLess kind stamps the last-used time,
            // turns the owner's listener on and waits for the device to disconnect.
            if (isCleaning && isUselessChecked && args.Result == SyncResult.Success)
            {
                UserDataConfig.DataCollectConfig.UsageInfo.SetLastUsedTime(
                    MainForm.CurrentDevice.Connection.DeviceInfo.PSN);
                owner.Listener.ChangeListenerState(true);

                MainForm.CurrentDevice.Connection.DisConnected -= Connection_DisConnected;
                MainForm.CurrentDevice.Connection.DisConnected += Connection_DisConnected;
            }
        }

        /// <summary>
        /// Unsubscribes first so the message is shown once, even if the connection raises the event
        /// again, then reuses the back-button path.
        /// </summary>
        private void Connection_DisConnected(object sender, EventArgs e)
        {
            MainForm.CurrentDevice.Connection.DisConnected -= Connection_DisConnected;

            SafeBeginInvoke(new MethodInvoker(() =>
            {
                MsgBox.MsgBox.Show(this, ML.GetText("DR_UselessClean_Reboot", "系统空间清理完成，正在重启生效中，点击OK返回"), MsgBox.MsgBoxType.MBKIconTip, MessageBoxIcon.Asterisk);
                this.btnBack_Click(this, EventArgs.Empty);
            }));
        }

        /// <summary>
        /// Runs on every content change from the manager through SafeInvoke; exceptions inside the
        /// update are logged and swallowed.
        /// </summary>
        private void manager_ChangeHandle(object sender, CleanContentChangedEventArgs cleanContent)
        {
            SafeInvoke(new MethodInvoker(() =>
            {
                try
                {
                    // UseLess changes are handled apart from file changes: only the row total and
                    // an empty path are pushed, and the status line is blanked while cleaning.
                    if (cleanContent.Kind == CleanKind.UseLess)
                    {
                        uselessFileItem.ItemTotalSize = manager.JunkFilesManager.UselessFilesManager.TotalSize;
                        OnStateChanged("");
                        if (isCleaning)
                        {
                            progressHeaderControl.SetStatusText("");
                        }
                        return;
                    }

                    ICleanFile file = cleanContent.CleanItem;
                    if (file != null)
                    {
                        if (isCleaning)
                        {
                            if (!string.IsNullOrEmpty(file.FullName))
                            {
                                progressHeaderControl.SetStatusText(file.FullName);
                            }
                            else
                            {
                                progressHeaderControl.SetStatusText("");
                            }
                        }

                        // Each cache kind updates its own sub-row and then the parent cacheItem
                        // from the CacheManager total, keeping the parent equal to the whole
                        // cache. Kinds not listed change no row but still reach OnStateChanged.
                        switch (file.Type)
                        {
                            case CleanKind.IOSMediaCache:
                                mediaSyncSubItem.ItemTotalSize = manager.JunkFilesManager.CacheManager.iTunesMediaSize;
                                cacheItem.ItemTotalSize = manager.JunkFilesManager.CacheManager.TotalSize;
                                break;
                            case CleanKind.IOSPhotoSyncCache:
                                photoSyncSubItem.ItemTotalSize = manager.JunkFilesManager.CacheManager.iTunesPhotoSize;
                                cacheItem.ItemTotalSize = manager.JunkFilesManager.CacheManager.TotalSize;
                                break;
                            case CleanKind.IOSPhotoVideo:
                                pvCacheSubItem.ItemTotalSize = manager.JunkFilesManager.CacheManager.PhotoVideoSize;
                                cacheItem.ItemTotalSize = manager.JunkFilesManager.CacheManager.TotalSize;
                                break;
                            case CleanKind.IOSTempFile:
                                tempFileItem.ItemTotalSize = manager.JunkFilesManager.TempFileManager.TotalSize;
                                break;
                            case CleanKind.IOSLogsFile:
                                logItem.ItemTotalSize = manager.JunkFilesManager.LogManager.TotalSize;
                                break;
                        }

                        OnStateChanged(file.FullName);
                    }
                }
                catch (Exception ex)
                {
                    Loger.Error("<JungleClean> manager_ChangeHandle: " + ex.Message);
                    Loger.WriteLine(ex.StackTrace, LogLevel.Error);
                }
            }));
        }

        /// <summary>
        /// Sends the percentage to the header and forwards it to outside listeners in the same UI
        /// callback.
        /// </summary>
        private void task_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SafeBeginInvoke(new MethodInvoker(() =>
            {
                progressHeaderControl.SetProgress(e.ProgressPercentage);
                OnProgressChanged(e.ProgressPercentage);
            }));
        }

        private void progressHeaderControl_StopButtonClick(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Reports only when a page owner exists and marked this run as a full scan. The reported
        /// total is the whole junk total, not the changed kind's size.
        /// </summary>
        private void OnStateChanged(string path)
        {
            // 清理过程中不计算垃圾总大小
            if (isCleaning) { return; }

            if (this.pageOwner == null || !this.pageOwner.IsFullJungleScaning)
            {
                return;
            }

            CleanKindStateChangedEventHandler eh = this.CleanKindStateChanged;
            if (eh != null)
            {
                eh(this, new CleanKindStateChangedEventArgs(ZALRELIN.Device.CleanKind.IOSJunkFiles, path, manager.JunkFilesManager.TotalSize));
            }
        }

        /// <summary>
        /// Uses the same gating as OnStateChanged, so a rescan started with isFullJungleScan false
        /// sends no outward progress.
        /// </summary>
        private void OnProgressChanged(int progress)
        {
            // 清理过程中不计算垃圾总大小
            if (isCleaning) { return; }

            if (this.pageOwner == null || !this.pageOwner.IsFullJungleScaning)
            {
                return;
            }

            CleanKindProgressChangedEventHandler eh = this.CleanKindProgressChanged;
            if (eh != null)
            {
                eh(this, new CleanKindProgressChangedEventArgs(ZALRELIN.Device.CleanKind.IOSJunkFiles, progress));
            }
        }

        /// <summary>
        /// Outside a full scan, leaving the page cancels the task and detaches the handler. During
        /// a full scan neither happens, so the task keeps running and its events still reach the
        /// owner. BackBtnClick is raised in both cases.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.pageOwner == null || !this.pageOwner.IsFullJungleScaning)
            {
                Cancel();
                if (manager != null)
                {
                    manager.ChangeHandle -= manager_ChangeHandle;
                }
            }

            EventHandler eh = BackBtnClick;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        /// <summary>
        /// Does nothing when no task is running.
        /// </summary>
        public void Cancel()
        {
            if (task != null)
            {
                task.Cancel();
            }
        }

        /// <summary>
        /// Junk total captured just before a clean starts; OnScanCompleted subtracts the remaining
        /// total from it to get the freed size.
        /// </summary>
        private long totalSizeBeforeCleaning;

        /// <summary>
        /// Stops at the purchase check, builds the flag set from the checked rows, and refuses an
        /// empty selection before any page state changes.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            if (!WafUtils.CheckPurchaseStatus(WAFBuyFromKind.iOSOptimizer, true, MainForm.CurrentDevice.Connection.DeviceInfo.PSN)) { return; }

            if (WAF.LogonMember != null)
            {
                GATracker.Instance.TrackEvent("user_genuine_behavior", WafUtils.IOSEraserPackageName,
                    string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email :
                    WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
            }


            isUselessChecked = false;
            // The set starts at UnKnow and each checked row ORs in its kind; the comparison below
            // treats an unchanged UnKnow as nothing selected. cacheItem's own check box is not
            // read, so the cache is chosen through its three sub-rows.
            ZALRELIN.Device.CleanKind cleanKind = ZALRELIN.Device.CleanKind.UnKnow;
            if (mediaSyncSubItem.Checked)
            {
                cleanKind |= CleanKind.IOSMediaCache;
            }
            if (photoSyncSubItem.Checked)
            {
                cleanKind |= CleanKind.IOSPhotoSyncCache;
            }
            if (pvCacheSubItem.Checked)
            {
                cleanKind |= CleanKind.IOSPhotoVideo;
            }
            if (logItem.Checked)
            {
                cleanKind |= CleanKind.IOSLogsFile;
            }
            if (tempFileItem.Checked)
            {
                cleanKind |= CleanKind.IOSTempFile;
            }
            if (uselessFileItem.Checked)
            {
                cleanKind |= CleanKind.UseLess;
                isUselessChecked = true;
            }

            if (cleanKind == CleanKind.UnKnow)
            {
                MsgBox.MsgBox.Show(this, ML.GetText("DR_SelectJungleKindFirst", "请先选择需要清理的垃圾文件。"), MsgBox.MsgBoxType.MBKIconTip, MessageBoxIcon.Asterisk);
                return;
            }

            GATracker.Instance.WSTrackEvent("Erase_Junk_Files_Process", "Click_Erase", string.Empty, null);
            // The rating starts as a failure and only OnScanCompleted can turn it into a success,
            // so a clean that never completes keeps the failure.
            RatingConfig.GetInstance().Result = OperateResult.CleanFailure;
            btnClean.Visible = false;
            progressHeaderControl.Init(false);
            isCleaning = true;

            // Check boxes stay locked for the rest of the run; the next scan rebuilds the rows,
            // which brings them back.
            foreach (GControl control in this.pnlCleanKinds.GControls)
            {
                if (control is ISysJungleItem)
                {
                    (control as ISysJungleItem).CheckboxEnable = false;
                }
            }

            // Taken before Clean starts so the later subtraction measures only this run.
            totalSizeBeforeCleaning = manager.JunkFilesManager.TotalSize;
            task = manager.JunkFilesManager.Clean(cleanKind, OnScanCompleted, null);
            manager.ChangeHandle -= manager_ChangeHandle;
            manager.ChangeHandle += manager_ChangeHandle;
            task.ProgressChanged += task_ProgressChanged;
        }

        /// <summary>
        /// Rescans with isFullJungleScan false, so later progress and totals stay on this page and
        /// are not forwarded.
        /// </summary>
        private void btnRescan_Click(object sender, EventArgs e)
        {
            if (this.pageOwner != null)
            {
                this.pageOwner.Status = CleanKindItem.CleanItemStatus.ReadyClean;
            }
            this.StartScan(this.pageOwner, false);
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base control
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the scan panel fills the page above a 54-pixel bottom bar. Clean and
        /// Rescan share one location, which is why OnScanCompleted shows only one of them at a
        /// time.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCleanKinds = new WUL.Ctrls.GFlowLayoutPanel();
            this.pnlBottom = new WUL.Ctrls.GPanel();
            this.gImage2 = new WUL.Ctrls.GImage();
            this.btnBack = new WUL.Ctrls.GButton();
            this.btnRescan = new WUL.Ctrls.GButton();
            this.btnClean = new WUL.Ctrls.GButton();
            this.pnlScanning = new WUL.Ctrls.GPanel();
            this.progressHeaderControl = new ProgressHeaderControl();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            this.pnlScanning.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCleanKinds
            // 
            this.pnlCleanKinds.Location = new System.Drawing.Point(80, 90);
            this.pnlCleanKinds.Name = "pnlCleanKinds";
            this.pnlCleanKinds.Size = new System.Drawing.Size(920, 467);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.GControls.Add(this.gImage2);
            this.pnlBottom.GControls.Add(this.btnBack);
            this.pnlBottom.GControls.Add(this.btnRescan);
            this.pnlBottom.GControls.Add(this.btnClean);
            this.pnlBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1070, 54);
            this.pnlBottom.TabIndex = 10;
            // 
            // gImage2
            // 
            this.gImage2.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.gImage2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gImage2.Location = new System.Drawing.Point(0, 0);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(1070, 1);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundSkin = "BackButton";
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(20, 11);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 32);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnRescan
            // 
            this.btnRescan.Location = new System.Drawing.Point(910, 11);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new System.Drawing.Size(140, 32);
            this.btnRescan.Text = "Rescan";
            this.btnRescan.Click += new System.EventHandler(this.btnRescan_Click);
            // 
            // btnClean
            // 
            this.btnClean.Location = new System.Drawing.Point(910, 11);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(140, 32);
            this.btnClean.Text = "Clean";
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // pnlScanning
            // 
            this.pnlScanning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanning.GControls.Add(this.pnlCleanKinds);
            this.pnlScanning.GControls.Add(this.progressHeaderControl);
            this.pnlScanning.Location = new System.Drawing.Point(0, 0);
            this.pnlScanning.Name = "pnlScanning";
            this.pnlScanning.Size = new System.Drawing.Size(1070, 571);
            this.pnlScanning.TabIndex = 11;
            // 
            // progressHeaderControl
            // 
            this.progressHeaderControl.Location = new System.Drawing.Point(80, 15);
            this.progressHeaderControl.Name = "progressHeaderControl";
            this.progressHeaderControl.Size = new System.Drawing.Size(900, 61);
            this.progressHeaderControl.TabStop = true;
            this.progressHeaderControl.StopButtonClick += new System.EventHandler(this.progressHeaderControl_StopButtonClick);
            // 
            // SystemJunglesCleanPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.GControls.Add(this.pnlScanning);
            this.GControls.Add(this.pnlBottom);
            this.Name = "SystemJunglesCleanPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            this.pnlScanning.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
