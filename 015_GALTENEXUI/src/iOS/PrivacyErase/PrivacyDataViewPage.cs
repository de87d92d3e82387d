/*
 * Drives the scan step of erasing private data from an iOS device: it backs up the requested
 * categories, loads each backed-up kind into a list item, and then lets the user pick what to
 * erase. StartScan builds the list of kind items through ShowPackageInfo and starts the backup
 * task, whose per-kind callback queues finished kinds. A one-second timer loads queued kinds one
 * at a time, then loads whatever is left in one call once the whole backup has finished.
 * OnLoadCompleted closes the scan on the UI thread, and CancelScan can end it early. Erase fills
 * CheckedDataInfo from the list and raises EraseBtnClick for the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Device;
using ZALRELIN.Device.DataEraser;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    public partial class PrivacyDataViewPage : GUserControl, GALTENEX.UI.Utils.IShowingPageInfo
    {
        /// <summary>
        /// Device summary page; ShowPackageInfo makes it the active wizard page, and
        /// item_LoadItemCompleted checks for it to know that no kind has been opened yet.
        /// </summary>
        private DeviceInfoWizardPage devInfoPage;

        /// <summary>
        /// Wipe manager for the current device, created by StartScan and passed to every kind list
        /// item; it does the backup and the loads.
        /// </summary>
        private IWipeManager manager;
        /// <summary>
        /// Flags of the categories requested in StartScan; they decide which list items exist and
        /// which finished backup kinds get queued.
        /// </summary>
        private PrivateCategory categories;
        /// <summary>
        /// FIFO queue of kinds whose backup has finished but which have not been loaded; filled by
        /// OnBackupItemKindFinished and drained from the front by ScanItemKind.
        /// </summary>
        private List<PrivateCategory> backupFinishedCategories;
        /// <summary>
        /// Polls every second in StartScan and decides what to load next; stopped on completion, on
        /// the final bulk load, and on cancel.
        /// </summary>
        private Timer scaningTimer;
        /// <summary>
        /// Set by CancelScan; the timer, ScanItemKind and OnItemLoadCompleted check it and stop
        /// early, and it keeps the Erase button hidden.
        /// </summary>
        private bool isUserCancel = false;
        /// <summary>
        /// Running backup task; OnCompleted sets it to null, so CancelScan cancels it only while it
        /// is still running.
        /// </summary>
        private IAsyncTask backupTask;
        /// <summary>
        /// Bulk load task started by timer_Tick once the backup is done; OnLoadCompleted sets it to
        /// null.
        /// </summary>
        private IAsyncTask loadTask;
        /// <summary>
        /// Starts as the timestamped backup folder and then gets the device unique ID appended in
        /// StartScan; ReleaseBackupCache deletes the final path.
        /// </summary>
        private string backupPath;

        /// <summary>
        /// True while one per-kind load is running, so the timer never starts a second one; cleared
        /// in OnItemLoadCompleted.
        /// </summary>
        private bool isItemScaning = false;
        /// <summary>
        /// Set only in OnCompleted, and only when the backup ended without a cancel; the timer then
        /// switches from per-kind loads to one bulk load.
        /// </summary>
        private bool isAllBackupFinished = false;      

        public event EventHandler BackButtonClick;

        /// <summary>
        /// Reports whether the whole backup finished without being cancelled.
        /// </summary>
        public bool IsBackupFinished
        {
            get { return isAllBackupFinished; }
        }

        /// <summary>
        /// Filled by btnErase_Click just before EraseBtnClick is raised, so handlers of that event
        /// can read the selection.
        /// </summary>
        public PrivacyDataCheckedInfo CheckedDataInfo
        {
            get;
            private set;
        }
        public IWipeManager Manager
        {
            get { return manager; }
        }


        public PrivacyDataViewPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the Erase button text again whenever the language is loaded.
        /// </summary>
        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);

            this.btnErase.Text = GALTENEX.UI.Utils.MainConstant.EraseBtnStr;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Vertical scrolling is hidden until the pointer enters the list; see the mouse enter
            // and leave handlers.
            this.flowlayoutPanelTypeList.ScrollBars = GScrollBars.None;
        }

        /// <summary>
        /// Resets the page and starts a scan for the given category flags. The list must be built
        /// (ShowPackageInfo) before the backup starts, because the backup callbacks and the timer
        /// look up list items in flowlayoutPanelTypeList.
        /// </summary>
        public void StartScan(ZALRELIN.Device.PrivateCategory nodes)
        {
            this.btnBack.Enabled = false;
            this.categories = nodes;
            this.isAllBackupFinished = false;
            this.backupFinishedCategories = new List<PrivateCategory>();

            // Erase and select-all stay hidden until item_LoadItemCompleted finds every kind
            // loaded and at least one record.
            this.btnErase.Visible = false;
            this.checkBoxSelectAll.Visible = false;

            this.progressBar.Value = 0;
            this.btnStop.Enabled = true;

            lbStatus.Text = ML.GetText("DR_BackingupAndScaning_Title", "Analyzing and scanning your device, please wait patiently...");

            pnlScaning.Visible = true;

            // A folder named by the current time down to the second, under the eraser's backup
            // temp folder, keeps runs in separate folders.
            this.backupPath = Path.Combine(EraserUtils.GetBackupTempFolder(false), DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (!Directory.Exists(this.backupPath))
            {
                Directory.CreateDirectory(this.backupPath);
            }
            // The manager is created with the timestamped folder, before the device ID is appended
            // to backupPath below.
            manager = DataEraserManager.GetWipeManager(GALTENEX.UI.Main.MainForm.CurrentDevice, backupPath);

            // Needs manager to exist already, since each kind item is built with it.
            ShowPackageInfo();

            // Kinds are reported to OnBackupItemKindFinished as they finish, and OnCompleted runs
            // once at the end; both may come from outside the UI thread.
            backupTask = manager.BackupCustomPrivate(nodes, OnBackupItemKindFinished, OnCompleted, null);
            backupTask.StepChanged += new IAsyncTaskStepEventHandler(backupTask_StepChanged);

            backupTask.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(task_ProgressChanged);
            // From here backupPath names a subfolder called by the device's unique ID inside the
            // timestamped folder; this is the path ReleaseBackupCache removes.
            string deviceUniqueID = GALTENEX.UI.Main.MainForm.CurrentDevice.DeviceInfo.DeviceInfoDict["UniqueDeviceID"].ToString();
            this.backupPath = Path.Combine(this.backupPath, deviceUniqueID);

            // The timer is created after the backup starts, and it does nothing while nothing is
            // queued and the backup is not done.
            this.scaningTimer = new Timer();
            this.scaningTimer.Interval = 1000;
            this.scaningTimer.Tick += new EventHandler(timer_Tick);

            this.scaningTimer.Start();
        }

        /// <summary>
        /// Handles backup error codes reported as step values. Only the encrypted-backup case asks
        /// the user anything; any other error code is marked handled with no further action.
        /// </summary>
        void backupTask_StepChanged(object sender, IAsyncTaskStepEventArgs e)
        {
            if (e.Value != null && e.Value is ZALRELIN.Device.IOS.BackupErrorCode)
            {
                e.Handled = true;
                if ((ZALRELIN.Device.IOS.BackupErrorCode)e.Value == ZALRELIN.Device.IOS.BackupErrorCode.BackupIsEncrypted)
                {
                    Trace.WriteLine("<DR_SA_BR> step: BackupIsEncrypted");

                    // The dialog runs on the UI thread; e.Cancel is set inside the delegate, so
                    // the task sees it only if the delegate has run by the time this handler
                    // returns.
                    SafeInvoke(new MethodInvoker(
                        () =>
                        {
                            if (GALTENEX.UI.MessageBoxes.BackupEncryptForm.ShowBackupEncryptForm(this, GALTENEX.UI.Main.MainForm.CurrentDevice.Connection.DeviceInfo.PSN)
                                != System.Windows.Forms.DialogResult.OK)
                            {
                                // A dialog result other than OK ends the scan the same way the
                                // Stop button does.
                                CancelScan();

                                e.Cancel = true;
                            }
                        }
                        ));
                }
            }
        }

        /// <summary>
        /// Backup completion callback. The flag is set on the UI thread, so the timer, which also
        /// runs there, reads it without a race.
        /// </summary>
        private void OnCompleted(object sender, SyncCompletedEventArgs args)
        {
            backupTask = null;

            SafeBeginInvoke(new MethodInvoker(
                () =>
                {

                    Trace.WriteLine("<SE_PP> backup finished: " + args.Result.ToString());

                    // A cancelled backup leaves isAllBackupFinished false, so the timer never
                    // starts the bulk load for it.
                    if (args.Result != SyncResult.Cancel && !isUserCancel)
                    {
                        isAllBackupFinished = true;
                    }

                    return;
                    
                }
                ));
        }

        /// <summary>
        /// Backup progress fills the first 80% of the bar: for example 50% backed up gives 50 * 80
        /// / 100 = 40.
        /// </summary>
        private void task_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            SafeBeginInvoke(new MethodInvoker(
                () =>
                {
                    this.progressBar.Value = e.ProgressPercentage * 80 / 100;
                    return;
                }
                ));
        }

        /// <summary>
        /// Queues a kind whose backup finished so the timer can load it early. None is ignored.
        /// </summary>
        private void OnBackupItemKindFinished(ZALRELIN.Device.PrivateCategory stepName, string filePath)
        {
            Trace.WriteLine("<SE_PP> backup item finished: " + stepName.ToString());
            if (stepName == PrivateCategory.None)
            {
                return;
            }
            // Any step with the Calendar bit set queues Calendar by itself, whatever other bits
            // the step carries.
            if ((stepName & PrivateCategory.Calendar) == PrivateCategory.Calendar)
            {
                backupFinishedCategories.Add(PrivateCategory.Calendar);
            }
            else if ((stepName & PrivateCategory.WhatsAppAttachment) != PrivateCategory.WhatsAppAttachment
                && (stepName & PrivateCategory.MsgAttach) != PrivateCategory.MsgAttach
                && (this.categories & stepName) == stepName)
            {
                backupFinishedCategories.Add(stepName);
            }
        }

        /// <summary>
        /// Runs once a second while scanning and chooses one of three actions, in order: finish if
        /// every kind is loaded, load all remaining kinds together if the backup is done, or load
        /// the next queued kind.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (isUserCancel)
            {
                return;
            }
            if (!isItemScaning)
            {
                // OR of the categories of list items not loaded yet; for example, unloaded Sms and
                // Note items give Sms|Note.
                PrivateCategory waitForBackup = PrivateCategory.None;

                foreach (GUserControl item in flowlayoutPanelTypeList.GControls)
                {
                    if (item is PrivacyKindListItem)
                    {
                        PrivacyKindListItem listItem = item as PrivacyKindListItem;
                        if (listItem.IsLoaded == false)
                        {
                            waitForBackup |= listItem.Category;
                        }
                    }
                }
                // Nothing left to load, so the scan is finished without waiting any longer for the
                // backup.
                if (waitForBackup == PrivateCategory.None)
                {
                    Trace.WriteLine("<SE_PP> load finished... ");

                    scaningTimer.Stop();
                    
                    OnLoadCompleted(this, new SyncCompletedEventArgs(null, SyncResult.Sucess, 0, ""));
                    return;
                }

                if (isAllBackupFinished)
                {
                    Trace.WriteLine("<SE_PP> LoadAllCategies... ");

                    // Stopped before the bulk load, so the remaining kinds are loaded only once;
                    // progress now comes from loadTask_ProgressChanged.
                    scaningTimer.Stop();

                    loadTask = manager.LoadCustomPrivate(waitForBackup, new SyncCompletedHandler(OnLoadCompleted), null);
                    // Detaching first keeps the handler from being attached twice to the same
                    // task.
                    loadTask.ProgressChanged -= new ProgressChangedEventHandler(loadTask_ProgressChanged);
                    loadTask.ProgressChanged += new ProgressChangedEventHandler(loadTask_ProgressChanged);
                }
                else if (backupFinishedCategories.Count > 0)
                {
                    ScanItemKind();
                }
            }
        }

        /// <summary>
        /// Takes the oldest queued kind and loads it alone; isItemScaning stays true until
        /// OnItemLoadCompleted, so loads never overlap.
        /// </summary>
        private void ScanItemKind()
        {
            if (isUserCancel)
            {
                return;
            }
            isItemScaning = true;

            PrivateCategory type = backupFinishedCategories[0];
            backupFinishedCategories.RemoveAt(0);

            Trace.WriteLine("<SE_PP> start load kind: " + type.ToString());
            // The kind is passed as user state so that OnItemLoadCompleted can tell which list
            // item to fill.
            manager.LoadCustomPrivate(type, new SyncCompletedHandler(OnItemLoadCompleted), type);
        }

        /// <summary>
        /// Per-kind load completion, run on the UI thread. It finds the list item for the kind in
        /// the user state and loads its data unless that is already done.
        /// </summary>
        private void OnItemLoadCompleted(Object sender, SyncCompletedEventArgs args)
        {
            SafeBeginInvoke(new MethodInvoker(() =>
                {
                    if (isUserCancel)
                    {
                        return;
                    }
                    if (args.UserState is ZALRELIN.Device.PrivateCategory)
                    {
                        ZALRELIN.Device.PrivateCategory type = (ZALRELIN.Device.PrivateCategory)args.UserState;

                        if (type != ZALRELIN.Device.PrivateCategory.None)
                        {
                            Trace.WriteLine("<SE_PP> load kind finished: " + type.ToString());

                            foreach (GUserControl item in flowlayoutPanelTypeList.GControls)
                            {
                                if (item is PrivacyKindListItem)
                                {
                                    PrivacyKindListItem listItem = item as PrivacyKindListItem;
                                    // Matched by equality, so only an item whose category is
                                    // exactly this kind is filled.
                                    if (listItem.Category == type)
                                    {
                                        if (listItem.IsLoaded)
                                        {
                                            break;
                                        }
                                        listItem.LoadData();
                                        break;
                                    }
                                }
                            }
                        }

                        // Cleared only when the user state is a category; the timer waits for this
                        // before it starts the next kind.
                        isItemScaning = false;
                    }
                }));
           
        }

        /// <summary>
        /// Load progress fills the last 20% of the bar: for example 50% loaded gives 80 + 50 * 20 /
        /// 100 = 90.
        /// </summary>
        private void loadTask_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            SafeBeginInvoke(new MethodInvoker(
                () =>
                {
                    this.progressBar.Value = 80 + e.ProgressPercentage * 20 / 100;
                    return;
                }
                ));
        }

        /// <summary>
        /// Ends the scan on the UI thread. It is reached in three ways: from the timer when every
        /// kind is loaded, as the bulk load callback, and from CancelScan while the backup is
        /// running.
        /// </summary>
        private void OnLoadCompleted(object sender, SyncCompletedEventArgs args)
        {
            loadTask = null;

            SafeBeginInvoke(new MethodInvoker(
                () =>
                {
                    // Closes every open message box, including a Stop confirmation that may still
                    // be showing.
                    MsgBox.CloseAll();

                    Trace.WriteLine("<SE_PP> load all kind finished.");

                    // Reports the scan time in seconds as a tracking event.
                    GATracker.Instance.WSTrackEvent("Erase_iOSPrivate_data_Process", "ScanDone", new Dictionary<string, string>() { { "Time", args.ElapsedTime.TotalSeconds + "s" } });

                    this.progressBar.Value = 100;

                    scaningTimer.Stop();

                    pnlScaning.Visible = false;

                    btnBack.Enabled = true;

                    // Fills every kind item not loaded yet, so items with no per-kind load, such
                    // as attachments, also get their data.
                    foreach (GUserControl item in flowlayoutPanelTypeList.GControls)
                    {
                        if (item is PrivacyKindListItem)
                        {
                            PrivacyKindListItem listItem = item as PrivacyKindListItem;
                            if (listItem.IsLoaded == false)
                            {
                                listItem.LoadData();
                            }
                        }
                    }
                }
                ));
        }

        /// <summary>
        /// Clears the old list and wizard pages, shows the device summary, and adds one header per
        /// group followed by its kinds. Each group's header variable starts null and is created
        /// only when the first requested kind of that group is added, so a group with no requested
        /// kinds shows no header.
        /// </summary>
        private void ShowPackageInfo()
        {
            DisposeOldList();
            checkBoxSelectAll.Visible = false;

            devInfoPage = new DeviceInfoWizardPage();
            devInfoPage.LoadDeviceInfo();
            wizardControlMain.Pages.Add(devInfoPage);
            wizardControlMain.ActivePage = devInfoPage;

            lbDevice.Text = GALTENEX.UI.Main.MainForm.CurrentDevice.DeviceInfo.DisplayName;

            PrivacyCategoryListItem item = null;

            // Media
            AddKindListItem(ref item, CategoryType.Media, PrivateCategory.Photo);
            AddKindListItem(ref item, CategoryType.Media, PrivateCategory.VoiceMemos);

            PrivacyCategoryListItem item_Info = null;

            // Information
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Contact);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Sms);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.MsgAttach);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.CallHistory);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Calendar);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Reminder);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Note);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Bookmark);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.SafariHistory);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.BrowserCache);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Cookies);
            AddKindListItem(ref item_Info, CategoryType.Information, PrivateCategory.Location);

            PrivacyCategoryListItem item_App = null;

            AddKindListItem(ref item_App, CategoryType.AppData, PrivateCategory.WhatsApp);
            AddKindListItem(ref item_App, CategoryType.AppData, PrivateCategory.WhatsAppAttachment);
            AddKindListItem(ref item_App, CategoryType.AppData, PrivateCategory.Viber);
            AddKindListItem(ref item_App, CategoryType.AppData, PrivateCategory.Kik);
            AddKindListItem(ref item_App, CategoryType.AppData, PrivateCategory.Line);
        }

        /// <summary>
        /// Disposes the manager and deletes backupPath on another thread; it needs StartScan to
        /// have run for backupPath to be set.
        /// </summary>
        public void ReleaseBackupCache()
        {
            if (manager != null)
            {
                manager.Dispose();
            }
            EraserUtils.DeleteDirectoryOnThread(backupPath);
        }

        /// <summary>
        /// Empties the kind list and the wizard pages. Items are walked from the end, and only
        /// those with a loaded page are disposed; an error on one item is logged and the loop goes
        /// on.
        /// </summary>
        public void DisposeOldList()
        {
            try
            {
                for (int i = flowlayoutPanelTypeList.GControls.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        GControl guserControl = flowlayoutPanelTypeList.GControls[i];
                        if (guserControl is PrivacyKindListItem)
                        {
                            PrivacyKindListItem kindItem = guserControl as PrivacyKindListItem;
                            if (kindItem.IsPageLoaded)
                            {
                                kindItem.Dispose();
                            }
                        }
                    }
                    catch (Exception exp1) { Trace.WriteLine(exp1.Message); }
                }
                this.flowlayoutPanelTypeList.GControls.Clear();
                // This also removes the device summary page, so ShowPackageInfo adds a new one
                // each time.
                this.wizardControlMain.Pages.Clear();

                GC.Collect();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message, "<ScanDataPage>");
                Trace.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds a group header to the list and returns it, so AddKindListItem can reuse it.
        /// </summary>
        private PrivacyCategoryListItem AddBRCategoryListItem(CategoryType type)
        {
            PrivacyCategoryListItem item = new PrivacyCategoryListItem(type);
            flowlayoutPanelTypeList.GControls.Add(item);
            return item;
        }

        /// <summary>
        /// Adds one kind item unless its category is not among the requested flags. A header is
        /// created through the ref parameter on the first kind of a group; later kinds of the group
        /// reuse it.
        /// </summary>
        private void AddKindListItem(ref PrivacyCategoryListItem categoryItem, CategoryType type, PrivateCategory category, bool isChecked = false)
        {
            if ((this.categories & category) == PrivateCategory.None)
            {
                return;
            }
            if (categoryItem == null)
            {
                categoryItem = AddBRCategoryListItem(type);
            }

            PrivacyKindListItem item = new PrivacyKindListItem(manager, category, isChecked);
            // These three handlers are how the page learns about loading, page changes and check
            // changes for each kind.
            item.LoadItemCompleted += new EventHandler(item_LoadItemCompleted);
            item.ItemClick += new EventHandler(BRKindListItem_Click);
            item.CheckedInfoChanged += new EventHandler(BRKindListItem_CheckedInfoChanged);

            flowlayoutPanelTypeList.GControls.Add(item);
        }

        /// <summary>
        /// Runs each time a kind finishes loading and works out whether every kind is loaded and
        /// how many records there are in total.
        /// </summary>
        void item_LoadItemCompleted(object sender, EventArgs e)
        {
            int __itemCount = 0;

            bool __allLoaded = true;

            foreach (GUserControl listItem in flowlayoutPanelTypeList.GControls)
            {
                if (listItem is PrivacyKindListItem)
                {
                    PrivacyKindListItem childItem = listItem as PrivacyKindListItem;
                    if (!childItem.IsLoaded)
                    {
                        __allLoaded = false;
                        continue;
                    }

                    __itemCount += childItem.TotalCount;
                    // While the device summary is still the active page, loaded items are clicked
                    // so that the view moves to a kind.
                    if (wizardControlMain.ActivePage == devInfoPage)
                    {
                        childItem.DoClick();
                    }
                }
            }

            // Erase and select-all show only when every kind is loaded, the total is above zero
            // and the scan was not cancelled; for example, three loaded kinds with 0 records each
            // keep them hidden.
            checkBoxSelectAll.Visible = btnErase.Visible = (__allLoaded && __itemCount > 0 && !isUserCancel);
        }


        /// <summary>
        /// Pushes the select-all state to every kind item. Each item's change handler is detached
        /// while it is set, so the count runs once at the end and not once per item.
        /// </summary>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (GUserControl item in flowlayoutPanelTypeList.GControls)
            {
                if (item is PrivacyKindListItem)
                {
                    (item as PrivacyKindListItem).CheckedInfoChanged -= new EventHandler(BRKindListItem_CheckedInfoChanged);
                    (item as PrivacyKindListItem).CheckedByParent = checkBoxSelectAll.Checked;
                    (item as PrivacyKindListItem).CheckedInfoChanged += new EventHandler(BRKindListItem_CheckedInfoChanged);
                }
            }
            BRKindListItem_CheckedInfoChanged(sender, e);
        }

        /// <summary>
        /// Makes the select-all box follow the items: none checked gives unchecked, all gives
        /// checked, and anything in between gives indeterminate; for example, 2 of 5 gives
        /// indeterminate. An item in the indeterminate state counts as checked. With no kind items,
        /// both counts are 0 and the box is unchecked.
        /// </summary>
        private void BRKindListItem_CheckedInfoChanged(object sender, EventArgs e)
        {
            try
            {
                int totalCount = 0;
                int checkedCount = 0;
                foreach (GUserControl guserControl in flowlayoutPanelTypeList.GControls)
                {
                    if (guserControl is PrivacyKindListItem)
                    {
                        if ((guserControl as PrivacyKindListItem).CheckState != CheckState.Unchecked)
                        {
                            checkedCount++;
                        }
                        totalCount++;
                    }

                }
                // Detached while the box is set so that this change is not pushed back down to the
                // items.
                checkBoxSelectAll.CheckedChanged -= new EventHandler(checkBoxSelectAll_CheckedChanged);
                if (checkedCount == 0)
                {
                    checkBoxSelectAll.Checked = false;
                }
                else if (checkedCount == totalCount)
                {
                    checkBoxSelectAll.Checked = true;
                }
                else
                {
                    checkBoxSelectAll.CheckState = CheckState.Indeterminate;
                }
                checkBoxSelectAll.CheckedChanged += new EventHandler(checkBoxSelectAll_CheckedChanged);
            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the clicked kind's page, adding it to the wizard the first time it is opened.
        /// </summary>
        private void BRKindListItem_Click(object sender, EventArgs e)
        {
            PrivacyKindListItem kindItem = sender as PrivacyKindListItem;
            if (kindItem != null)
            {
                if (!wizardControlMain.Pages.Contains(kindItem.AssociatedPage))
                {
                    wizardControlMain.Pages.Add(kindItem.AssociatedPage);
                }
                if (wizardControlMain.ActivePage != kindItem.AssociatedPage)
                {
                    wizardControlMain.ActivePage = kindItem.AssociatedPage;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then disables Stop so a second cancel cannot be started.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Trace.WriteLine("<SE_PP> btnStop_Click...");
            if (MsgBox.Show(this, GALTENEX.UI.Utils.MainConstant.CancelWipeConfirmStr, MsgBoxType.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            this.btnStop.Enabled = false;
            CancelScan();
        }

        /// <summary>
        /// Sets isUserCancel first so the timer and load callbacks stop, then cancels whichever
        /// tasks are still running. Any exception here is swallowed.
        /// </summary>
        private void CancelScan()
        {
            Trace.WriteLine("<SE_PP> cancelscan...");
            try
            {
                isUserCancel = true;
                this.scaningTimer.Stop();
                if (backupTask != null)
                {
                    backupTask.Cancel();
                    // With the backup cancelled, the page is finished right away: the scan panel
                    // is hidden, Back is enabled and unloaded items get LoadData.
                    OnLoadCompleted(this, new SyncCompletedEventArgs(null, SyncResult.Sucess, 0, ""));
                }
                if (loadTask != null)
                {
                    loadTask.Cancel();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Cancels the scan, lets the host react through BackButtonClick, and only after that
        /// clears the list and pages.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            Trace.WriteLine("<SE_PP> btnBack_Click...");
            CancelScan();
            if (BackButtonClick != null)
            {
                BackButtonClick(sender, e);
            }
            DisposeOldList();
        }

        public event EventHandler EraseBtnClick;
        /// <summary>
        /// Records two tracking events for the click, then stops unless select-all reports checked.
        /// </summary>
        private void btnErase_Click(object sender, EventArgs e)
        {
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_PrivateiOSProcess", "ClickErase", null);
            GATracker.Instance.WSTrackEvent("Erase_iOSPrivate_data_Process", "Click_Erase", string.Empty, null);

            if (!checkBoxSelectAll.Checked)
            {
                MsgBox.Show(this, ML.GetText("DR_CheckDeletingPrivacy_Tip", "请先勾选你想要删除的数据。"), MsgBoxType.OK, MessageBoxIcon.Information);

                return;
            }

            // Filled before the event is raised, so EraseBtnClick handlers can read
            // CheckedDataInfo.
            CheckedDataInfo = GetBackupDevice();
            if (EraseBtnClick != null)
            {
                EraseBtnClick(sender, e);
            }
        }

        /// <summary>
        /// Collects the selection from every checked kind item: its category and checked list. For
        /// Sms and the first app-data chat kind it also records whether the item is fully checked
        /// rather than indeterminate. The type name is used only in the trace line, and it stays
        /// empty for any category the switch does not list.
        /// </summary>
        private PrivacyDataCheckedInfo GetBackupDevice()
        {
            PrivacyDataCheckedInfo checkedInfo = new PrivacyDataCheckedInfo();

            string strInfo = "<DR_Backup> Current Type is {0}, Total Count: {1}, CheckedListCount: {2}, CheckedCount: {3}";

            foreach (GUserControl item in flowlayoutPanelTypeList.GControls)
            {
                if (item is PrivacyKindListItem && item is PrivacyKindListItem)
                {
                    PrivacyKindListItem kindList = item as PrivacyKindListItem;
                    
                    string type = string.Empty;
                    if (kindList.Checked)
                    {
                        checkedInfo.AddCheckedCategoryList(kindList.Category, kindList.CheckedList);

                        switch (kindList.Category)
                        {
                            case PrivateCategory.Calendar:
                                type = "Calendar";
                                break;
                            case PrivateCategory.CallHistory:
                                type = "CallHistory";
                                break;
                            case PrivateCategory.Contact:
                                type = "Contact";
                                break;
                            case PrivateCategory.Photo:
                                type = "Photo";
                                break;
                            case PrivateCategory.Sms:
                                checkedInfo.IsAllMsgChecked = kindList.CheckState == CheckState.Checked;
                                type = "Sms";
                                break;
                            case PrivateCategory.Reminder:
                                type = "Reminder";
                                break;
                            case PrivateCategory.Bookmark:
                                type = "Bookmark";
                                break;
                            case PrivateCategory.MsgAttach:
                                type = "MsgAttach";
                                break;
                            case PrivateCategory.Note:
                                type = "Note";
                                break;
                            case PrivateCategory.VoiceMemos:
                                type = "VoiceMemos";
                                break;
                            case PrivateCategory.SafariHistory:
                                type = "SafariHistory";
                                break;
                            case PrivateCategory.WhatsApp:
                                checkedInfo.IsAllWhatsAppChecked = kindList.CheckState == CheckState.Checked;
                                type = "WhatsApp";
                                break;
                            case PrivateCategory.WhatsAppAttachment:
                                type = "WhatsAppAttachment";
                                break;
                            case PrivateCategory.Viber:
                                type = "Viber";
                                break;
                            case PrivateCategory.Kik:
                                type = "Kik";
                                break;
                            case PrivateCategory.Line:
                                type = "Line";
                                break;
                            case PrivateCategory.Location:
                                type = "Location";
                                break;
                            case PrivateCategory.Cookies:
                                type = "Cookies";
                                break;
                            case PrivateCategory.BrowserCache:
                                type = "BrowserCache";
                                break;
                        }
                        
                        Trace.WriteLine(string.Format(strInfo, type, kindList.TotalCount,
                            kindList.CheckedList.Count, kindList.CheckedCount));
                    }
                }
            }
            return checkedInfo;
        }

        /// <summary>
        /// Returns the first kind item marked Selected, or null when none is.
        /// </summary>
        private PrivacyKindListItem GetSelectedListItem()
        {
            foreach (GUserControl item in flowlayoutPanelTypeList.GControls)
            {
                if (item is PrivacyKindListItem)
                {
                    PrivacyKindListItem kindList = item as PrivacyKindListItem;
                    if (kindList.Selected)
                    {
                        return kindList;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Vertical scrolling shows only while the pointer is over the list; the leave handler
        /// hides it again.
        /// </summary>
        private void flowlayoutPanelTypeList_MouseEnter(object sender, EventArgs e)
        {
            this.flowlayoutPanelTypeList.ScrollBars = GScrollBars.Vertical;
        }

        private void flowlayoutPanelTypeList_MouseLeave(object sender, EventArgs e)
        {
            this.flowlayoutPanelTypeList.ScrollBars = GScrollBars.None;
        }
    }
}
