/*
 * Shows the large files found on a connected device and lets the user filter, check, sort, export
 * or delete them. StartScan asks the manager's large-file component to load. Each change event
 * adds a file of at least 3 MiB to fullList and to the list view, and progress events move the
 * bar. When loading completes, LoadData fills the format combo box and starts loading thumbnails
 * in the background, then Init switches the page to its finished state. fullList keeps every
 * result, the view shows only those that pass the size and format filter, and checkedList mirrors
 * the checked files among the visible items.
 */
using DrFone.OnlineRating;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syromex.AppFramework.Foundation;
using Syromex.DrFone.Common;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using WMD = ZALRELIN.Device;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using WUC = WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.SpaceClean {
    /// <summary>
    /// 主界面
    /// </summary>
    [ToolboxItem(false)]
    class LargeFileCleanMainPage : WUC.GUserControl {
        /// <summary>
        /// Smallest size a file needs to be listed, in bytes: 3 * 1024 * 1024 = 3,145,728. It also
        /// matches the spin edit's minimum of 3 MB.
        /// </summary>
        private const int DEFAULT_FILTER_SIZE = 3 * 1024 * 1024;

        /// <summary>
        /// Files of the checked items that are currently in the view. It is rebuilt whenever the
        /// filter changes or the master checkbox changes, and it is updated item by item on
        /// ItemCheck.
        /// </summary>
        private List<WMD.ICleanFile> checkedList;
        private WMD.ISpaceCleanManager manager;
        private WMD.IAsyncTask task;
        private bool isUserCancel;
        /// <summary>
        /// Running sum of the sizes of the files added by scan events. It is reported in the
        /// scan-done tracking event.
        /// </summary>
        private long totalSize;
        /// <summary>
        /// Every listed scan result, whatever the filter. ShowFilterList rebuilds the view from
        /// this list, so items that are filtered out keep their Checked flag and come back checked.
        /// </summary>
        private List<LargeFileListItem> fullList;
        private Timer searchTimer;

        private IContainer components;
        private WUC.GPanel pnlApp;
        private WUC.GCustomListView largeFileListView;
        private WUC.GCheckBox checkboxSelect;
        private WUC.GHeader.GHeaderItem fileNameColumn;
        private WUC.GHeader.GHeaderItem fileFormatColumn;
        private WUC.GHeader.GHeaderItem fileSizeColumn;
        private WUC.GImage imgLeft;
        private WUC.GImage imgRight;
        private WUC.GImage imgTop;
        private WUC.GPanel pnlBottom;
        private WUC.GImage gImage2;
        private WUC.GButton btnBack;
        private WUC.GButton btnDelete;
        private WUC.GPanel pnlTop;
        private WUC.GLabel lbStatusDes;
        private WUC.GProgressBar progressBar;
        private WUC.GImage imgScanOrCleanIcon;
        private WUC.GLabel lbStatusTitle;
        private WUC.GButton btnExport;
        private WUC.GButton btnCancel;
        private WUC.GHeader.GHeaderItem filePathColumn;
        private WUC.GPanel pnlFilter;
        private WUC.GComboBox comboBoxType;
        private WUC.GLabel lbFilterSuffix;
        private WUC.GLabel lbFilterPrefix;
        private WUC.GEdit editFileSize;
        private WUC.GButton btnRescan;
        private WUC.GLabel lbCheckedInfo;
        private WUC.GSpinEdit spinEdit;
        private WUC.GPanel pnlSubFilter;

        /// <summary>
        /// 获取已经选中的文件列表
        /// </summary>
        public ICollection CheckedList {
            // Returns the field itself, so callers see later changes to it.
            get { return checkedList; }
        }

        /// <summary>
        /// Counts only the items the filter currently shows, not everything in fullList.
        /// </summary>
        public int TotalCount {
            get { return this.largeFileListView.Items.Count; }
        }

        /// <summary>
        /// 获取总文件大小
        /// </summary>
        public long TotalSize {
            get { return totalSize; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LargeFileCleanMainPage(WMD.ISpaceCleanManager manager) {
            InitializeComponent();
            this.manager = manager;
            // Keeps items removed from the view alive, because filtering removes items that
            // fullList still holds. Code that really drops items turns disposal on for that one
            // call.
            largeFileListView.DisposeRemovedItem = false;

            searchTimer = new Timer();
            searchTimer.Interval = 300;
            searchTimer.Tick += new EventHandler(searchTimer_Tick);
            spinEdit.TextChanged += new EventHandler(spinEdit_TextChanged);

            fileNameColumn.SizeChanged += CommonNewUtil.OnColumnItemSizeChanged;
            fileSizeColumn.SizeChanged += CommonNewUtil.OnColumnItemSizeChanged;
            fileFormatColumn.SizeChanged += CommonNewUtil.OnColumnItemSizeChanged;
            filePathColumn.SizeChanged += CommonNewUtil.OnColumnItemSizeChanged;

            fileNameColumn.TextChanged += CommonNewUtil.OnColumnItemSizeChanged;
            fileSizeColumn.TextChanged += CommonNewUtil.OnColumnItemSizeChanged;
            fileFormatColumn.TextChanged += CommonNewUtil.OnColumnItemSizeChanged;
            filePathColumn.TextChanged += CommonNewUtil.OnColumnItemSizeChanged;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Moves the master checkbox into the name column's header and centres it vertically.
            // For example, a header 33 high with a checkbox 24 high gives y = (33 - 24) / 2 = 4 by
            // integer division.
            this.checkboxSelect.Parent = this.fileNameColumn;
            this.checkboxSelect.Location = new System.Drawing.Point(0, (this.fileNameColumn.Height - this.checkboxSelect.Height) / 2);
        }

        protected override void OnLoadLanguage(EventArgs e) {
            base.OnLoadLanguage(e);
            this.fileNameColumn.Text = ML.GetText("DR_FileNameColumn", "File Name");
            this.fileFormatColumn.Text = ML.GetText("DR_FileFormatColumn", "Format");
            this.fileSizeColumn.Text = ML.GetText("DR_FileSizeColumn", "File Size");
            this.filePathColumn.Text = ML.GetText("DR_FilePathColumn", "File Path");

            this.btnCancel.Text = MainConstant.CancelBtnStr;
            this.btnRescan.Text = MainConstant.RescanRubbish;
            this.btnExport.Text = MainConstant.ExportBtnStr;
            this.btnDelete.Text = MainConstant.DeleteBtnStr;
            this.lbFilterPrefix.Text = ML.GetText("DR_LargeFile_Filter_Prefix", "Files Size above:");
            this.lbFilterSuffix.Text = MainConstant.MBStr;
        }

        public void StartScan(bool force = false) {
            // An existing result list is kept unless force is true, which the Rescan button
            // passes.
            if (this.largeFileListView.Items.Count > 0 && !force) {
                return;
            }

            GATracker.Instance.WSTrackEvent("Erase_Large_Files_Process", "Start_Scan");

            // Disposal is enabled only while the old results are cleared, so those items are
            // released. It is then turned off again so that later filtering keeps items alive.
            this.largeFileListView.DisposeRemovedItem = true;
            this.Init((int)ScanStatus.Start);
            this.largeFileListView.BeginUpdate();
            this.largeFileListView.Items.Clear();
            this.largeFileListView.EndUpdate();
            this.largeFileListView.DisposeRemovedItem = false;
            fullList = new List<LargeFileListItem>();
            checkedList = new List<WMD.ICleanFile>();
            this.btnDelete.Visible = false;

            task = ((WMD.ISpaceCleanSync)manager.LargeFileManager).Load(WMD.CleanKind.LargeFile, OnLoadCompleted, null);
            // Removing each handler before adding it means repeated scans do not subscribe the
            // same handler twice, which would add every file twice.
            manager.ChangeHandle -= manager_ChangeHandle;
            manager.ChangeHandle += manager_ChangeHandle;
            task.ProgressChanged -= task_ProgressChanged;
            task.ProgressChanged += task_ProgressChanged;
        }

        private void Init(int statusCode) {
            switch (statusCode) {
            case (int)ScanStatus.Start:
                fullList = new List<LargeFileListItem>();
                checkedList = new List<WMD.ICleanFile>();
                isUserCancel = false;

                largeFileListView.Items.Clear();
                this.btnDelete.Visible = this.btnExport.Visible = this.btnRescan.Visible = false;
                // Switches to the scanning layout: the progress controls and Cancel are shown, and
                // Delete, Export and Rescan are hidden.
                this.btnCancel.Visible = this.imgScanOrCleanIcon.Visible = this.progressBar.Visible = this.lbStatusTitle.Visible = this.lbStatusDes.Visible = true;
                this.imgScanOrCleanIcon.SkinName = "CompressScanImg";
                this.progressBar.Value = 0;
                this.lbStatusTitle.Text = MainConstant.ScaningStr;
                this.lbStatusDes.Text = string.Empty;

                this.checkboxSelect.Checked = false;
                // The master checkbox and the filter stay unavailable until the scan completes.
                this.checkboxSelect.Enabled = false;
                this.pnlFilter.Visible = false;
                break;
            case (int)ScanStatus.Complete:
                // With no results only Rescan is offered. With any results, Delete, Export and the
                // master checkbox become available instead.
                this.btnRescan.Visible = largeFileListView.Items.Count == 0;
                this.btnDelete.Visible = this.btnExport.Visible = checkboxSelect.Enabled = (this.largeFileListView.Items.Count > 0);
                this.btnCancel.Visible = this.imgScanOrCleanIcon.Visible = this.progressBar.Visible = this.lbStatusTitle.Visible = this.lbStatusDes.Visible = false;
                this.pnlFilter.Visible = true;

                // The handler is detached so that resetting the text does not run
                // editFileSize_TextChanged. 3,145,728 / 1024 / 1024 gives "3".
                this.editFileSize.TextChanged -= new System.EventHandler(this.editFileSize_TextChanged);
                this.editFileSize.Text = (DEFAULT_FILTER_SIZE / 1024 / 1024).ToString();
                this.editFileSize.TextChanged += new System.EventHandler(this.editFileSize_TextChanged);
                break;
            case (int)ScanStatus.Canceled:
                break;
            }
        }

        private void manager_ChangeHandle(object sender, WMD.CleanContentChangedEventArgs cleanContent) {
            // The work is posted through SafeBeginInvoke, so the list, the labels and the shared
            // lists are changed only inside that callback.
            this.SafeBeginInvoke(new MethodInvoker(() => {
                if (cleanContent.CleanItem != null && cleanContent.Kind == WMD.CleanKind.LargeFile) {
                    var folderName = cleanContent.CleanItem.FullName;
                    if (!string.IsNullOrEmpty(folderName)) {
                        this.lbStatusDes.Text = folderName;
                    }

                    // Files under 3 MiB are reported in the status label but never listed. For
                    // example, a file of 3,145,727 bytes is skipped.
                    if (cleanContent.CleanItem.FileSize < DEFAULT_FILTER_SIZE) {
                        return;
                    }

                    var item = new LargeFileListItem(cleanContent.CleanItem);
                    if (checkboxSelect.Checked) {
                        item.Checked = true;
                        checkedList.Add(item.File);
                    }

                    // Item checkboxes stay disabled during the scan. LoadData enables them once
                    // loading completes.
                    item.CheckBox.Enabled = false;

                    // Items that hold a valid image go to the top of both lists, and other files
                    // are appended, so fullList and the view keep the same order.
                    if (item.IsValidImage) {
                        fullList.Insert(0, item);
                        largeFileListView.Items.Insert(0, item);
                    } else {
                        fullList.Add(item);
                        largeFileListView.Items.Add(item);
                    }

                    totalSize += item.File.FileSize;
                }
            }));
        }

        private void task_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            this.SafeBeginInvoke(new MethodInvoker(() => {
                // Also posted through SafeBeginInvoke, like the change events.
                this.progressBar.Value = e.ProgressPercentage;
            }));
        }

        private void OnLoadCompleted(object sender, WMD.SyncCompletedEventArgs args) {
            // The tracking event sends the elapsed seconds and the size accumulated in totalSize.
            GATracker.Instance.WSTrackEvent("Erase_Large_Files_Process", "Scan_Done", new Dictionary<string, string> {
                { "Time", args.ElapsedTime.TotalSeconds + "s" }, { "Size", CommonNewUtil.GetFileSizeStr(totalSize) }
            });

            this.SafeBeginInvoke(new MethodInvoker(() => {
                // LoadData runs first so that item checkboxes and the combo box are ready before
                // Init shows the finished layout.
                LoadData();
                this.Init((int)ScanStatus.Complete);
            }));
        }

        private void LoadData() {
            var allList = new List<string>();
            string all = ML.GetText("DR_AllFileFormats", "All File Formats");
            // The combo box lists "All File Formats" first. Next come the distinct extensions in
            // the order they first appear in fullList, then "Other" if any file has no extension.
            allList.Add(all);

            int width = TextRenderer.MeasureText(all, this.comboBoxType.Font).Width;
            // The combo box is sized to its first entry plus 25 pixels, and the size filter panel
            // is placed 10 pixels to its right.
            this.comboBoxType.Width = width + 25;
            this.pnlSubFilter.Left = this.comboBoxType.Right + 10;

            bool otherItem = false;
            foreach (LargeFileListItem item in fullList) {
                if (string.IsNullOrEmpty(item.Extension)) {
                    otherItem = true;
                } else if (!allList.Contains(item.Extension)) {
                    allList.Add(item.Extension);
                }

                item.CheckBox.Enabled = true;
            }

            if (otherItem) {
                allList.Add(ML.GetText("DR_OtherFileFormat", "Other"));
            }

            this.comboBoxType.Items.AddRange(allList.ToArray());

            // Selecting index 0 with the handler detached avoids running ShowFilterList, since the
            // view already holds every result.
            this.comboBoxType.SelectedIndexChanged -= new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.comboBoxType.SelectedIndex = 0;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);

            largeFileListView.SelectedIndex = 0;

            // The background loop works on a snapshot, so items that are later removed from
            // fullList do not disturb it.
            var thumbItems = new List<LargeFileListItem>(this.fullList);
            System.Threading.ThreadPool.QueueUserWorkItem(obj => {
                for (int i = 0; i < thumbItems.Count; i++) {
                    // Thumbnail loading stops as soon as the user leaves the page or the device is
                    // gone or offline.
                    if (this.isClickBack || MainForm.CurrentDevice == null
                        || !MainForm.CurrentDevice.Connection.IsOnline) {
                        return;
                    }

                    var item = thumbItems[i];
                    if (item.FileType == WMD.MediaType.Image) {
                        item.LoadImageThumb();
                    }
                }
            });
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e) {
            // Index -1 means nothing is selected, so there is nothing to filter by.
            if (this.comboBoxType.SelectedIndex == -1) {
                return;
            }

            ShowFilterList();
        }

        private int GetFilterSize() {
            int filterSize = DEFAULT_FILTER_SIZE;
            if (!string.IsNullOrEmpty(this.editFileSize.Text.Trim())) {
                filterSize = int.Parse(this.editFileSize.Text.Trim()) * 1024 * 1024;
            }

            return filterSize;
        }

        private void ckbSelectCall_CheckedChanged(object sender, EventArgs e) {
            UpdateSubItemsCheckState(checkboxSelect.Checked);
        }

        private void UpdateSubItemsCheckState(bool parentCkbChecked) {
            // Checks or unchecks every visible item and rebuilds checkedList from them. ItemCheck
            // is detached so that its per-item handling does not run once per item.
            this.checkedList.Clear();
            this.largeFileListView.ItemCheck -= new WUC.GCustomListItemCheckEventHandler(this.largeFileListView_ItemCheck);
            foreach (LargeFileListItem item in this.largeFileListView.Items) {
                item.Checked = parentCkbChecked;
                if (item.Checked) {
                    checkedList.Add(item.File);
                }
            }
            this.largeFileListView.ItemCheck += new WUC.GCustomListItemCheckEventHandler(this.largeFileListView_ItemCheck);

            this.UpdateCheckedInfo();
        }

        private void largeFileListView_ItemCheck(object sender, WUC.GCustomListItemCheckEventArgs e) {
            var item = e.Item as LargeFileListItem;
            // When the clicked item is part of the selection, its new state is copied to every
            // selected item. ItemCheck is detached so that these changes do not re-enter this
            // handler.
            if (this.largeFileListView.SelectedItems.Contains(e.Item)) {
                this.largeFileListView.ItemCheck -= new WUC.GCustomListItemCheckEventHandler(this.largeFileListView_ItemCheck);
                foreach (LargeFileListItem htmlListItem in this.largeFileListView.SelectedItems) {
                    if (htmlListItem != item) {
                        htmlListItem.Checked = item.Checked;
                    }

                    UpdateItemCheckState(htmlListItem);
                }
                this.largeFileListView.ItemCheck += new WUC.GCustomListItemCheckEventHandler(this.largeFileListView_ItemCheck);
            }
            else {
                UpdateItemCheckState(item);
            }

            UpdateCheckboxState();
        }

        /// <summary>
        /// CheckedChanged is detached while the master checkbox is set here, so that the change
        /// does not reach UpdateSubItemsCheckState and re-check every item.
        /// </summary>
        private void UpdateCheckboxState() {
            this.checkboxSelect.CheckedChanged -= new System.EventHandler(this.ckbSelectCall_CheckedChanged);
            if (this.largeFileListView.Items.Count == 0) {
                this.checkboxSelect.Checked = false;
                this.checkboxSelect.Enabled = false;
            } else {
                this.checkboxSelect.Enabled = true;
                // Three states are possible. If all visible items are checked the box is checked,
                // if none are it is unchecked, and otherwise it is indeterminate. For example, 2
                // of 5 checked gives indeterminate.
                if (checkedList.Count == this.largeFileListView.Items.Count) {
                    this.checkboxSelect.Checked = true;
                } else if (checkedList.Count == 0) {
                    this.checkboxSelect.Checked = false;
                } else {
                    this.checkboxSelect.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                }
            }
            this.checkboxSelect.CheckedChanged += new System.EventHandler(this.ckbSelectCall_CheckedChanged);

            this.UpdateCheckedInfo();
        }

        private void UpdateCheckedInfo() {
            long totalChechedSize = 0;
            foreach (var file in checkedList) {
                totalChechedSize += file.FileSize;
            }

            // The label is shown only when at least one file is checked. It shows the count and
            // the summed size of the checked files.
            this.lbCheckedInfo.Visible = checkedList.Count > 0;
            this.lbCheckedInfo.Text = string.Format(ML.GetText("DR_App_Checked_Status", "You have selected {0} item(s), can release {1}"), checkedList.Count, CommonNewUtil.GetFileSizeStr(totalChechedSize));
        }

        private void UpdateItemCheckState(LargeFileListItem item) {
            if (item != null && item.File != null) {
                if (item.Checked) {
                    // The Contains test stops a file from being listed twice when several paths
                    // report it checked.
                    if (!checkedList.Contains(item.File)) {
                        checkedList.Add(item.File);
                    }
                }
                else {
                    checkedList.Remove(item.File);
                }
            }
        }

        private void AppListView_MouseEnter(object sender, EventArgs e) {
            this.largeFileListView.ScrollBars = WUC.GScrollBars.Vertical;
        }

        private void AppListView_MouseLeave(object sender, EventArgs e) {
            this.largeFileListView.ScrollBars = WUC.GScrollBars.None;
        }

        // 处理Ctrl+A事件，实现全选
        private void AppListView_KeyUp(object sender, KeyEventArgs e) {
            // Control+A，实现全选
            if (e.Control && e.KeyCode == Keys.A) {
                this.largeFileListView.SelectAll();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            // Nothing happens unless the purchase check for the current device passes.
            if (!WafUtils.CheckPurchaseStatus(WAFBuyFromKind.LargeFile, true, MainForm.CurrentDevice.Connection.DeviceInfo.PSN)) {
                return;
            }

            // The list is rebuilt from the visible checked items just before use, so only files
            // the filter shows are deleted.
            GetCheckedFileList();
            if (checkedList.Count == 0) {
                MsgBox.Show(this, ML.GetText("DR_SelectDeletingLargeFileFirst", "请先勾选需要删除的文件，建议先备份再删除。"), MsgBoxType.Warning, MessageBoxIcon.Information);
                return;
            }

            if (WAF.LogonMember != null) {
                // When a member is logged on, a tracking event is sent with the email; a non-empty
                // email has its "@" replaced by a fixed token first.
                GATracker.Instance.TrackEvent("user_genuine_behavior", WafUtils.IOSEraserPackageName, string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email : WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
            }

            RatingConfig.GetInstance().Result = OperateResult.Success;

            // Scan change events stop reaching manager_ChangeHandle, which would otherwise add
            // entries to the list while the cleaning dialog runs. Only StartScan attaches the
            // handler again.
            this.manager.ChangeHandle -= this.manager_ChangeHandle;
            // The dialog is modal. Each file it cleans is removed from this page through
            // form_OnItemCleanCompleted.
            using (var frm = new LargeFileCleaningForm(manager, checkedList)) {
                frm.OnItemCleanCompleted -= form_OnItemCleanCompleted;
                frm.OnItemCleanCompleted += form_OnItemCleanCompleted;
                frm.ShowDialog(this);
            }
        }

        private void form_OnItemCleanCompleted(object sender, WMD.CleanContentChangedEventArgs cleanContent) {
            LargeFileListItem item = null;
            // Items are matched by reference to the cleaned file, and only visible items are
            // searched, which are the ones that were checked.
            foreach (LargeFileListItem existingItem in this.largeFileListView.Items) {
                if (existingItem.File == cleanContent.CleanItem) {
                    item = existingItem;
                    break;
                }
            }

            if (item != null) {
                this.fullList.Remove(item);
                this.checkedList.Remove(item.File);
                // The removed item is disposed, because fullList no longer holds it. Disposal is
                // then turned off again for filtering.
                this.largeFileListView.DisposeRemovedItem = true;
                this.largeFileListView.Items.Remove(item);
                this.largeFileListView.DisposeRemovedItem = false;
                this.largeFileListView.Invalidate();
                this.UpdateCheckboxState();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            if (task != null) {
                task.Cancel();
            }

            isUserCancel = true;
        }

        private void btnExport_Click(object sender, System.EventArgs e) {
            if (!WafUtils.CheckPurchaseStatus(WAFBuyFromKind.LargeFile, true, MainForm.CurrentDevice.Connection.DeviceInfo.PSN)) {
                return;
            }

            // 获取勾选中的文件列表
            long len = GetCheckedFileList();
            if (checkedList.Count == 0) {
                MsgBox.Show(this, ML.GetText("DR_SelectExportingLargeFileFirst", "请先勾选需要导出的文件。"), MsgBoxType.Warning, MessageBoxIcon.Information);
                return;
            }

            if (WAF.LogonMember != null) {
                GATracker.Instance.TrackEvent("user_genuine_behavior", WafUtils.IOSEraserPackageName, string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email : WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
            }

            GATracker.Instance.WSTrackEvent("Erase_Large_Files_Process", "Click_export");

            using (var frm = new LargeFileExportForm(len)) {
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    // Waits 500 ms after the first dialog closes with OK, before the exporting
                    // dialog opens.
                    System.Threading.Thread.Sleep(500);
                    using (var exportFrm = new LargeFileExportingForm(checkedList, CommonNewUtil.LargeFileExportPath)) {
                        exportFrm.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds checkedList from the visible checked items and returns their total size. For
        /// example, checked files of 4 MiB and 6 MiB return 10,485,760 bytes.
        /// </summary>
        private long GetCheckedFileList() {
            long selectedFilesLength = 0;
            checkedList.Clear();
            foreach (LargeFileListItem item in this.largeFileListView.Items) {
                if (item.Checked) {
                    checkedList.Add(item.File);
                    selectedFilesLength += item.File.FileSize;
                }
            }

            return selectedFilesLength;
        }

        private void btnRescan_Click(object sender, EventArgs e) {
            StartScan(true);
        }

        private void editFileSize_TextChanged(object sender, EventArgs e) {
            searchTimer.Stop();
            searchTimer.Start();
        }

        private void searchTimer_Tick(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.spinEdit.Text)) {
                return;
            }

            searchTimer.Stop();
            int size = this.spinEdit.Value;
        }

        private void spinEdit_TextChanged(object sender, EventArgs e) {
            searchTimer.Stop();
            searchTimer.Start();
        }

        #region Sort Function

        /// <summary>
        /// 排序器
        /// </summary>
        private class Sorter : IComparer {
            // 0-None，1-Ascending，2-Descending
            private SortOrder sortOrder;
            /// <summary>
            /// 0 sorts by name, 1 by extension, and any other column by file size.
            /// </summary>
            private int columnIndex;

            public Sorter(SortOrder sortOrder, int columnIndex) {
                this.sortOrder = sortOrder;
                this.columnIndex = columnIndex;
            }

            public int Compare(object x, object y) {
                LargeFileListItem xItem = x as LargeFileListItem;
                LargeFileListItem yItem = y as LargeFileListItem;
                int returnVal = 0;

                if (columnIndex == 0 || columnIndex == 1) {
                    string strX = xItem.File.Name;
                    string strY = yItem.File.Name;

                    if (columnIndex == 1) {
                        strX = xItem.File.Extension;
                        strY = yItem.File.Extension;
                    }

                    // Descending order is produced by swapping the two operands before comparing.
                    if (sortOrder == SortOrder.Descending) {
                        string strTemp = strX;
                        strX = strY;
                        strY = strTemp;
                    }

                    // Names and extensions are compared ordinally and ignore case. The result is
                    // reduced to -1, 0 or 1.
                    int result = string.Compare(strX, strY, StringComparison.OrdinalIgnoreCase);
                    if (result != 0) {
                        returnVal = result > 0 ? 1 : -1;
                    }
                } else {
                    long lenX = xItem.File.FileSize;
                    long lenY = yItem.File.FileSize;

                    if (sortOrder == SortOrder.Descending) {
                        long lenTemp = lenX;
                        lenX = lenY;
                        lenY = lenTemp;
                    }

                    if (lenX - lenY != 0) {
                        // For example, sorting descending with sizes of 5 MiB and 8 MiB swaps
                        // them, so 8 - 5 > 0 returns 1 and the 5 MiB item sorts after the 8 MiB
                        // item.
                        returnVal = lenX - lenY > 0 ? 1 : -1;
                    }
                }

                return returnVal;
            }
        }
        #endregion

        #region Back to Space Clean Home
        /// <summary>
        /// Set by the Back button and read by the background thumbnail loop, which stops when it
        /// sees true.
        /// </summary>
        private bool isClickBack;
        public event EventHandler BackBtnClick;

        private void btnBack_Click(object sender, EventArgs e) {
            this.isClickBack = true;
            if (BackBtnClick != null) {
                BackBtnClick(this, e);
            }
        }
        #endregion

        private void AppListView_ColumnClick(object sender, ColumnClickEventArgs e) {
            // Column 3, the file path, cannot be sorted.
            if (e.Column == 3) {
                return;
            }

            foreach (WUC.GHeader.GHeaderItem col in largeFileListView.Columns) {
                // Only one column shows a sort direction at a time.
                if (col.Index != e.Column) {
                    col.SortDirection = System.Windows.Forms.SortOrder.None;
                }
            }

            var item = largeFileListView.Columns[e.Column];

            // The first click, or a click after ascending, sorts descending. A click after
            // descending sorts ascending.
            if (item.SortDirection == SortOrder.Ascending || item.SortDirection == SortOrder.None) {
                item.SortDirection = SortOrder.Descending;
            } else {
                item.SortDirection = SortOrder.Ascending;
            }

            this.largeFileListView.Sort(new Sorter(item.SortDirection, e.Column));
        }

        private void spinEdit_ValueChanged(object sender, EventArgs e)
        {
            this.ShowFilterList();
        }

        /// <summary>
        /// 显示筛选后的数据
        /// </summary>
        private void ShowFilterList() {
            // Nothing is selected before LoadData fills the combo box, so changes to the spin edit
            // are ignored until then.
            if (this.comboBoxType.SelectedItem == null) {
                return;
            }

            // The spin edit holds megabytes. For example, 10 gives 10,485,760 bytes, so a 5 MiB
            // file is hidden.
            int filterSize = this.spinEdit.Value * 1024 * 1024;
            string selectedText = this.comboBoxType.SelectedItem.ToString();

            checkedList.Clear();
            this.largeFileListView.BeginUpdate();
            try {
                // The view is rebuilt in fullList order, so any earlier sort is lost. Items that
                // are filtered out are only removed from the view, not disposed.
                this.largeFileListView.Items.Clear();
                foreach (LargeFileListItem item in this.fullList) {
                    if (this.IsMatch(item, filterSize, selectedText)) {
                        this.largeFileListView.Items.Add(item);
                        if (!checkedList.Contains(item.File) && item.Checked) {
                            checkedList.Add(item.File);
                        }
                    }
                }
            }
            finally {
                // EndUpdate runs in finally, so the view resumes painting even if rebuilding
                // fails.
                this.largeFileListView.EndUpdate();
            }

            this.UpdateCheckboxState();
        }

        /// <summary>
        /// 判断是否符合过滤条件
        /// </summary>
        private bool IsMatch(LargeFileListItem item, int filterSize, string selectedText) {
            // A file passes only if its size is at least the threshold.
            if (filterSize > item.File.FileSize) {
                return false;
            }

            // The texts are fetched again with the same keys and defaults as in LoadData. They
            // must stay the same in both places, or the combo box entries will never match.
            if (selectedText == ML.GetText("DR_AllFileFormats", "All File Formats")) {
                return true;
            }

            // "Other" matches only files with no extension.
            if (selectedText == ML.GetText("DR_OtherFileFormat", "Other") && string.IsNullOrEmpty(item.Extension)) {
                return true;
            }

            // Any other entry must equal the file's extension exactly, case included.
            if (selectedText == item.Extension) {
                return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing) {
            try {
                // Disposal is turned on so that clearing also disposes the items still listed.
                // Errors are ignored so that the base Dispose still runs.
                this.largeFileListView.DisposeRemovedItem = true;
                this.largeFileListView.Items.Clear();
            } catch {
            }

            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout and wires the list view, checkbox, spin edit and button events. The
        /// spin edit starts at its minimum of 3, and the text box for the file size stays hidden.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LargeFileCleanMainPage));
            this.pnlApp = new WUC.GPanel();
            this.largeFileListView = new WUC.GCustomListView();
            this.fileNameColumn = new WUC.GHeader.GHeaderItem();
            this.fileFormatColumn = new WUC.GHeader.GHeaderItem();
            this.fileSizeColumn = new WUC.GHeader.GHeaderItem();
            this.filePathColumn = new WUC.GHeader.GHeaderItem();
            this.pnlTop = new WUC.GPanel();
            this.lbStatusDes = new WUC.GLabel();
            this.progressBar = new WUC.GProgressBar();
            this.imgScanOrCleanIcon = new WUC.GImage();
            this.lbStatusTitle = new WUC.GLabel();
            this.pnlFilter = new WUC.GPanel();
            this.comboBoxType = new WUC.GComboBox();
            this.lbFilterSuffix = new WUC.GLabel();
            this.lbFilterPrefix = new WUC.GLabel();
            this.editFileSize = new WUC.GEdit();
            this.spinEdit = new WUC.GSpinEdit();
            this.checkboxSelect = new WUC.GCheckBox();
            this.imgLeft = new WUC.GImage();
            this.imgRight = new WUC.GImage();
            this.imgTop = new WUC.GImage();
            this.pnlBottom = new WUC.GPanel();
            this.gImage2 = new WUC.GImage();
            this.btnBack = new WUC.GButton();
            this.btnRescan = new WUC.GButton();
            this.btnExport = new WUC.GButton();
            this.btnCancel = new WUC.GButton();
            this.btnDelete = new WUC.GButton();
            this.lbCheckedInfo = new WUC.GLabel();
            this.pnlSubFilter = new WUC.GPanel();
            this.pnlApp.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)(this.imgScanOrCleanIcon)).BeginInit();
            this.pnlFilter.SuspendLayout();
            ((ISupportInitialize)(this.imgLeft)).BeginInit();
            ((ISupportInitialize)(this.imgRight)).BeginInit();
            ((ISupportInitialize)(this.imgTop)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)(this.gImage2)).BeginInit();
            this.pnlSubFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlApp
            // 
            this.pnlApp.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlApp.Dock = DockStyle.Fill;
            this.pnlApp.GControls.Add(this.largeFileListView);
            this.pnlApp.GControls.Add(this.pnlTop);
            this.pnlApp.GControls.Add(this.checkboxSelect);
            this.pnlApp.GControls.Add(this.imgLeft);
            this.pnlApp.GControls.Add(this.imgRight);
            this.pnlApp.GControls.Add(this.imgTop);
            this.pnlApp.Location = new System.Drawing.Point(0, 0);
            this.pnlApp.Name = "pnlApp";
            this.pnlApp.Padding = new Padding(20, 0, 20, 0);
            this.pnlApp.Size = new System.Drawing.Size(1070, 573);
            this.pnlApp.TabIndex = 3;
            // 
            // largeFileListView
            // 
            this.largeFileListView.BackColor = System.Drawing.Color.Transparent;
            this.largeFileListView.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.largeFileListView.BorderSelect = true;
            this.largeFileListView.BorderStyle = BorderStyle.None;
            this.largeFileListView.CheckBoxes = true;
            this.largeFileListView.Columns.AddRange(new WUC.GHeader.GHeaderItem[] {
                this.fileNameColumn,
                this.fileFormatColumn,
                this.fileSizeColumn,
                this.filePathColumn});
            this.largeFileListView.Dock = DockStyle.Fill;
            this.largeFileListView.EvenLineColor = System.Drawing.Color.White;
            this.largeFileListView.FixedItemSize = 60;
            this.largeFileListView.FloatScrollBar = true;
            this.largeFileListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(0, 180, 255);
            this.largeFileListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.largeFileListView.FullLastColumnWidth = true;
            this.largeFileListView.GridLines = WUC.ListViewGridLines.Both;
            this.largeFileListView.GridLinesColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.largeFileListView.HeaderHeight = 33;
            this.largeFileListView.HighlightBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.largeFileListView.HighlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.largeFileListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.largeFileListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.largeFileListView.HotlightBackColor = System.Drawing.Color.FromArgb(247, 250, 253);
            this.largeFileListView.HotlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.largeFileListView.Location = new System.Drawing.Point(21, 53);
            this.largeFileListView.Margin = new Padding(0);
            this.largeFileListView.Name = "largeFileListView";
            this.largeFileListView.OddLineColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.largeFileListView.ScrollBars = WUC.GScrollBars.Vertical;
            this.largeFileListView.SelectionMode = SelectionMode.MultiExtended;
            this.largeFileListView.ShowZebras = true;
            this.largeFileListView.Size = new System.Drawing.Size(1028, 520);
            this.largeFileListView.TabIndex = 4;
            this.largeFileListView.TabStop = true;
            this.largeFileListView.ColumnClick += new ColumnClickEventHandler(this.AppListView_ColumnClick);
            this.largeFileListView.ItemCheck += new WUC.GCustomListItemCheckEventHandler(this.largeFileListView_ItemCheck);
            this.largeFileListView.MouseEnter += new EventHandler(this.AppListView_MouseEnter);
            this.largeFileListView.MouseLeave += new EventHandler(this.AppListView_MouseLeave);
            this.largeFileListView.KeyUp += new KeyEventHandler(this.AppListView_KeyUp);
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.AllowResize = false;
            this.fileNameColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.fileNameColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.fileNameColumn.MinimumSize = new System.Drawing.Size(200, 0);
            this.fileNameColumn.Name = "fileNameColumn";
            this.fileNameColumn.Text = "File Name";
            this.fileNameColumn.TextAlign = HorizontalAlignment.Center;
            this.fileNameColumn.Width = 400;
            // 
            // fileFormatColumn
            // 
            this.fileFormatColumn.AllowResize = false;
            this.fileFormatColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.fileFormatColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.fileFormatColumn.MinimumSize = new System.Drawing.Size(100, 0);
            this.fileFormatColumn.Name = "fileFormatColumn";
            this.fileFormatColumn.Text = "Format";
            this.fileFormatColumn.TextAlign = HorizontalAlignment.Center;
            this.fileFormatColumn.Width = 150;
            // 
            // fileSizeColumn
            // 
            this.fileSizeColumn.AllowResize = false;
            this.fileSizeColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.fileSizeColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.fileSizeColumn.Name = "fileSizeColumn";
            this.fileSizeColumn.Text = "File Size";
            this.fileSizeColumn.TextAlign = HorizontalAlignment.Center;
            this.fileSizeColumn.Width = 150;
            // 
            // filePathColumn
            // 
            this.filePathColumn.AllowResize = false;
            this.filePathColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.filePathColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.filePathColumn.Name = "filePathColumn";
            this.filePathColumn.Text = "File Path";
            this.filePathColumn.TextAlign = HorizontalAlignment.Center;
            this.filePathColumn.Width = 325;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.GControls.Add(this.lbStatusDes);
            this.pnlTop.GControls.Add(this.progressBar);
            this.pnlTop.GControls.Add(this.imgScanOrCleanIcon);
            this.pnlTop.GControls.Add(this.lbStatusTitle);
            this.pnlTop.GControls.Add(this.pnlFilter);
            this.pnlTop.Location = new System.Drawing.Point(20, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1030, 52);
            this.pnlTop.TabIndex = 12;
            // 
            // lbStatusDes
            // 
            this.lbStatusDes.AutoEllipsis = true;
            this.lbStatusDes.EllipsisPosition = WUC.EllipsisPosition.Middle;
            this.lbStatusDes.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbStatusDes.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbStatusDes.Location = new System.Drawing.Point(515, 6);
            this.lbStatusDes.Name = "lbStatusDes";
            this.lbStatusDes.Size = new System.Drawing.Size(515, 20);
            this.lbStatusDes.TabIndex = 14;
            this.lbStatusDes.Text = resources.GetString("lbStatusDes.Text");
            this.lbStatusDes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbStatusDes.UseCompatibleTextRendering = true;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.progressBar.Location = new System.Drawing.Point(55, 29);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(975, 16);
            this.progressBar.TabIndex = 16;
            this.progressBar.TabStop = false;
            // 
            // imgScanOrCleanIcon
            // 
            this.imgScanOrCleanIcon.Location = new System.Drawing.Point(-3, 6);
            this.imgScanOrCleanIcon.Name = "imgScanOrCleanIcon";
            this.imgScanOrCleanIcon.Size = new System.Drawing.Size(40, 40);
            this.imgScanOrCleanIcon.SkinName = "CompressScanImg";
            this.imgScanOrCleanIcon.TabIndex = 17;
            // 
            // lbStatusTitle
            // 
            this.lbStatusTitle.AutoEllipsis = true;
            this.lbStatusTitle.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbStatusTitle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbStatusTitle.Location = new System.Drawing.Point(52, 6);
            this.lbStatusTitle.Name = "lbStatusTitle";
            this.lbStatusTitle.Size = new System.Drawing.Size(429, 20);
            this.lbStatusTitle.TabIndex = 15;
            this.lbStatusTitle.Text = "Scaning...";
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlFilter.GControls.Add(this.comboBoxType);
            this.pnlFilter.GControls.Add(this.pnlSubFilter);
            this.pnlFilter.Location = new System.Drawing.Point(0, 6);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(1026, 41);
            // 
            // comboBoxType
            // 
            this.comboBoxType.AutoSize = false;
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.comboBoxType.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.comboBoxType.Location = new System.Drawing.Point(0, 4);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Padding = new Padding(0, 4, 0, 0);
            this.comboBoxType.Size = new System.Drawing.Size(144, 32);
            this.comboBoxType.TabStop = true;
            // 
            // lbFilterSuffix
            // 
            this.lbFilterSuffix.AutoEllipsis = true;
            this.lbFilterSuffix.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbFilterSuffix.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbFilterSuffix.Location = new System.Drawing.Point(312, 10);
            this.lbFilterSuffix.Name = "lbFilterSuffix";
            this.lbFilterSuffix.Size = new System.Drawing.Size(105, 20);
            this.lbFilterSuffix.TabIndex = 16;
            this.lbFilterSuffix.Text = "MB";
            this.lbFilterSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFilterPrefix
            // 
            this.lbFilterPrefix.AutoEllipsis = true;
            this.lbFilterPrefix.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbFilterPrefix.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbFilterPrefix.Location = new System.Drawing.Point(3, 10);
            this.lbFilterPrefix.Name = "lbFilterPrefix";
            this.lbFilterPrefix.Size = new System.Drawing.Size(219, 20);
            this.lbFilterPrefix.TabIndex = 16;
            this.lbFilterPrefix.Text = "Files Size above:";
            this.lbFilterPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // editFileSize
            // 
            this.editFileSize.AutoSize = false;
            this.editFileSize.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.editFileSize.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.editFileSize.Location = new System.Drawing.Point(33, 6);
            this.editFileSize.MaxLength = 3;
            this.editFileSize.Name = "editFileSize";
            this.editFileSize.NumberOnly = true;
            this.editFileSize.Padding = new Padding(0, 4, 0, 0);
            this.editFileSize.Size = new System.Drawing.Size(56, 32);
            this.editFileSize.TabStop = true;
            this.editFileSize.Text = "8";
            this.editFileSize.TextAlign = HorizontalAlignment.Center;
            this.editFileSize.Visible = false;
            // 
            // spinEdit
            // 
            this.spinEdit.ButtonWidth = 15;
            this.spinEdit.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.spinEdit.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.spinEdit.Location = new System.Drawing.Point(226, 4);
            this.spinEdit.Minimum = 3;
            this.spinEdit.Name = "spinEdit";
            this.spinEdit.Padding = new Padding(0, 4, 0, 0);
            this.spinEdit.Size = new System.Drawing.Size(80, 32);
            this.spinEdit.TabStop = true;
            this.spinEdit.Value = 3;
            this.spinEdit.ValueChanged += new EventHandler(this.spinEdit_ValueChanged);
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxSelect.Location = new System.Drawing.Point(12, 56);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new System.Drawing.Size(36, 24);
            this.checkboxSelect.Spacing = 0;
            this.checkboxSelect.TabIndex = 3;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
            // 
            // imgLeft
            // 
            this.imgLeft.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgLeft.Dock = DockStyle.Left;
            this.imgLeft.Location = new System.Drawing.Point(20, 52);
            this.imgLeft.Name = "imgLeft";
            this.imgLeft.Size = new System.Drawing.Size(1, 521);
            this.imgLeft.TabIndex = 5;
            // 
            // imgRight
            // 
            this.imgRight.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgRight.Dock = DockStyle.Right;
            this.imgRight.Location = new System.Drawing.Point(1049, 52);
            this.imgRight.Name = "imgRight";
            this.imgRight.Size = new System.Drawing.Size(1, 521);
            this.imgRight.TabIndex = 6;
            // 
            // imgTop
            // 
            this.imgTop.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgTop.Dock = DockStyle.Top;
            this.imgTop.Location = new System.Drawing.Point(21, 52);
            this.imgTop.Name = "imgTop";
            this.imgTop.Size = new System.Drawing.Size(1028, 1);
            this.imgTop.TabIndex = 7;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.GControls.Add(this.gImage2);
            this.pnlBottom.GControls.Add(this.btnBack);
            this.pnlBottom.GControls.Add(this.btnRescan);
            this.pnlBottom.GControls.Add(this.btnExport);
            this.pnlBottom.GControls.Add(this.btnCancel);
            this.pnlBottom.GControls.Add(this.btnDelete);
            this.pnlBottom.GControls.Add(this.lbCheckedInfo);
            this.pnlBottom.Location = new System.Drawing.Point(0, 573);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1070, 52);
            this.pnlBottom.TabIndex = 11;
            // 
            // gImage2
            // 
            this.gImage2.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.gImage2.Dock = DockStyle.Top;
            this.gImage2.Location = new System.Drawing.Point(0, 0);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(1070, 1);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundSkin = "BackButton";
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(20, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 32);
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnRescan
            // 
            this.btnRescan.Location = new System.Drawing.Point(910, 10);
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.Size = new System.Drawing.Size(140, 32);
            this.btnRescan.Text = "Rescan";
            this.btnRescan.Click += new EventHandler(this.btnRescan_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(764, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(140, 32);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(910, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(910, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(140, 32);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // lbCheckedInfo
            // 
            this.lbCheckedInfo.AutoEllipsis = true;
            this.lbCheckedInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheckedInfo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbCheckedInfo.Location = new System.Drawing.Point(62, 4);
            this.lbCheckedInfo.Name = "lbCheckedInfo";
            this.lbCheckedInfo.Size = new System.Drawing.Size(659, 45);
            this.lbCheckedInfo.TabIndex = 13;
            this.lbCheckedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSubFilter
            // 
            this.pnlSubFilter.GControls.Add(this.lbFilterPrefix);
            this.pnlSubFilter.GControls.Add(this.lbFilterSuffix);
            this.pnlSubFilter.GControls.Add(this.spinEdit);
            this.pnlSubFilter.GControls.Add(this.editFileSize);
            this.pnlSubFilter.Location = new System.Drawing.Point(502, 0);
            this.pnlSubFilter.Name = "pnlSubFilter";
            this.pnlSubFilter.Size = new System.Drawing.Size(521, 41);
            // 
            // LargeFileCleanMainPage
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.GControls.Add(this.pnlBottom);
            this.GControls.Add(this.pnlApp);
            this.Name = "LargeFileCleanMainPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlApp.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((ISupportInitialize)(this.imgScanOrCleanIcon)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            ((ISupportInitialize)(this.imgLeft)).EndInit();
            ((ISupportInitialize)(this.imgRight)).EndInit();
            ((ISupportInitialize)(this.imgTop)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.gImage2)).EndInit();
            this.pnlSubFilter.ResumeLayout(false);
            this.pnlSubFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
