/*
 * Shows the connected device's non-system apps in a checkable, sortable list so the user can pick
 * some and uninstall them. StartScan asks the space-clean manager to load apps in the background
 * and relays progress to the loading panel and to CleanKindProgressChanged. When loading
 * completes, the list is filled on the UI thread and per-item details load on a pool thread. The
 * checkedList field is kept in step with item checks and the header checkbox, and feeds the
 * selection summary, the uninstall dialog and CheckedList. As each app is uninstalled, its row is
 * removed and TotalSize drops by that app's size.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using DrFone.OnlineRating;
using Syromex.AppFramework.Foundation;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Ctrls.GHeader;
using WUL.Ctrls.GShellPanel;
using WUL.Localization;
using WUL.Resource;
using GALTENEX.UI.Main;
using System.Threading;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.SpaceClean
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class AppCleanMainPage : GUserControl
    {
        /// <summary>
        /// Rows currently checked, with no duplicates; it is null until LoadData creates it after
        /// the first scan, and the uninstall dialog is given this same list.
        /// </summary>
        private List<AppUninstallListItem> checkedList;//Fixed bug #24723
        #region public members

        //This class instance must be create after device has been connected
        private ISpaceCleanManager manager;
        /// <summary>
        /// Load task from the last StartScan; Cancel does nothing before a scan has started.
        /// </summary>
        private IAsyncTask task;

        /// <summary>
        /// Progress, per-app state, back-button and scan-finished notifications for the hosting
        /// page; handlers run on the UI thread because they are raised inside SafeBeginInvoke or
        /// from UI events.
        /// </summary>
        public event CleanKindStateChangedEventHandler CleanKindStateChanged;
        public event CleanKindProgressChangedEventHandler CleanKindProgressChanged;
        public event EventHandler BackBtnClick;
        public event SyncCompletedHandler ScanFinished;
        #endregion

        /// <summary>
        /// The manager is only stored here; nothing is loaded until StartScan is called.
        /// </summary>
        public AppCleanMainPage(ISpaceCleanManager manager)
        {
            InitializeComponent();
            this.manager = manager;
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoadLanguage(EventArgs e)
        {
            // Replaces the designer's English captions, including "Apk Version", with localized
            // text that falls back to the English defaults shown.
            base.OnLoadLanguage(e);
            TitleColumn.Text = ML.GetText("INF_Application_Name", "Application Name");
            ApkVersionColumn.Text = ML.GetText("INF_UpdateVersion", "Version");
            AppSizeColumn.Text = ML.GetText("INF_APP_Size", "App Size");
            btnUninstall.Text = ML.GetText("DR_Uninstall_Btn", "Uninstall");
        }

        #region public methods

        public void StartScan()
        {
            GATracker.Instance.WSTrackEvent("Erase_Applications_Process", "Start_Scan");
            // A list that is already filled makes the call a no-op, so showing the page again does
            // not start a second scan.
            if (appListView.Items.Count > 0) return;
            appListView.Items.Clear();
            checkboxSelect.Enabled = false;
            // The handler is detached while the box is reset because UpdateSubItemsCheckState
            // clears checkedList, which does not exist before the first LoadData.
            checkboxSelect.CheckedChanged -= ckbSelectCall_CheckedChanged; ;
            checkboxSelect.Checked = false;
            checkboxSelect.CheckedChanged += ckbSelectCall_CheckedChanged; ;
            btnUninstall.Visible = false;
            pnlLoading.Visible = true;
            lbProgress.Visible = true;
            // Loading runs asynchronously; OnLoadCompleted is the completion callback and progress
            // is reported through the returned task.
            task = manager.AppManager.Load(CleanKind.Apps, OnLoadCompleted, null);
            task.ProgressChanged += task_ProgressChanged;
        }

        public void Cancel()
        {
            if (task != null)
            {
                task.Cancel();
            }
        }



        void task_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Progress arrives off the UI thread, so the label update and event are marshalled to
            // the control's thread.
            this.SafeBeginInvoke(() =>
            {
                OnProgressChanged(e.ProgressPercentage);
                lbProgress.Text = e.ProgressPercentage + "%";
            });
        }
        private void OnLoadCompleted(object sender, SyncCompletedEventArgs args)
        {
            // The elapsed time is sent as whole seconds with an "s" suffix, e.g. 12.5 seconds
            // becomes "12.5s".
            GATracker.Instance.WSTrackEvent("Erase_Applications_Process", "Scan_Done", new Dictionary<string, string>
            {
                { "Time", args.ElapsedTime.TotalSeconds + "s" }
            });
            this.SafeBeginInvoke(() =>
            {
                pnlLoading.Visible = false;
                LoadData();
                btnUninstall.Visible = true;
                // With zero user apps, the uninstall button and header checkbox stay disabled.
                btnUninstall.Enabled = appListView.Items.Count > 0;
                checkboxSelect.Enabled = appListView.Items.Count > 0;
                if (ScanFinished != null)
                    ScanFinished(this, args);
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            checkboxSelect.Parent = TitleColumn;
            // Centres the checkbox vertically inside the header column, e.g. a 33-pixel header and
            // 24-pixel box give y = (33 - 24) / 2 = 4.
            checkboxSelect.Location = new System.Drawing.Point(0, (TitleColumn.Height - checkboxSelect.Height) / 2);
        }
        private void LoadData()
        {
            checkedList = new List<AppUninstallListItem>();
            this.appListView.BeginUpdate();
            try
            {
                foreach (IDeviceAppItem app in manager.AppManager.Applications)
                {
                    // System apps are never listed, so they can never be checked or uninstalled.
                    if (app.IsSystem) continue;
                    AppUninstallListItem item = new AppUninstallListItem(app);
                    // If the header checkbox is already on, new rows start checked and are
                    // recorded in checkedList so the summary matches.
                    if (checkboxSelect.Checked)
                    {
                        item.Checked = true;
                        checkedList.Add(item);
                    }
                    this.appListView.Items.Add(item);
                    // totalSize accumulates app plus data size, e.g. apps of 10+2 and 5+1 bytes
                    // give 12 and then 18, and each OnStateChanged call reports the running value.
                    totalSize += (app.Size + app.DataSize);
                    OnStateChanged(app);
                }
            }
            finally
            {
                this.appListView.EndUpdate();
            }
            // The background pass below walks a copy of appListView.Items taken on the UI thread,
            // so items removed after an uninstall do not shift the indexes it walks.
            appListView.SelectedIndex = 0;
            List<AppUninstallListItem> infoItems = new List<AppUninstallListItem>();
            foreach (AppUninstallListItem listItem in appListView.Items)
            {
                infoItems.Add(listItem);
            }
            // Item details load one by one on a pool thread and stop early once this control is
            // being disposed.
            ThreadPool.QueueUserWorkItem(obj =>
            {
                for (int i = 0; i < infoItems.Count; i++)
                {
                    if (this.IsDisposed || this.Disposing) break;
                    infoItems[i].LoadAppInfo(true);
                }
            });
        }

        private void ckbSelectCall_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSubItemsCheckState(checkboxSelect.Checked);
        }

        /// <summary>
        /// Sets every row to the header's state and rebuilds checkedList from scratch; ItemCheck is
        /// detached so the per-row handler does not also run for each change.
        /// </summary>
        private void UpdateSubItemsCheckState(bool parentCkbChecked)
        {
            checkedList.Clear();
            appListView.ItemCheck -= appListView_ItemCheck;
            foreach (AppUninstallListItem item in appListView.Items)
            {
                item.Checked = parentCkbChecked;
                if (item.Checked)
                {
                    checkedList.Add(item);
                }
            }
            appListView.ItemCheck += appListView_ItemCheck;
            UpdateCheckedInfo();
        }

        /// <summary>
        /// item 的Checkstate发生改变之前触发,
        /// 因为listviewItem的CheckState改变之后，事件不是被触发的。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //fixed ls bug 17525
        void appListView_ItemCheck(object sender, GCustomListItemCheckEventArgs e)
        {
            AppUninstallListItem item = e.Item as AppUninstallListItem;

            // When the toggled row is part of a multi-selection, its new state is copied to every
            // selected row; the handler is detached meanwhile because setting Checked would
            // re-enter it.
            if (appListView.SelectedItems.Contains(e.Item))
            {
                this.appListView.ItemCheck -= new GCustomListItemCheckEventHandler(this.appListView_ItemCheck);
                foreach (AppUninstallListItem selectedItem in appListView.SelectedItems)
                {
                    if (selectedItem != item)
                    {
                        selectedItem.Checked = item.Checked;
                    }
                    UpdateItemCheckState(selectedItem);
                }
                this.appListView.ItemCheck += new GCustomListItemCheckEventHandler(this.appListView_ItemCheck);
            }
            else
            {
                UpdateItemCheckState(item);
            }
            UpdateCheckboxState();
        }

        /// <summary>
        /// Mirrors the rows in the tri-state header box: all checked gives Checked, none gives
        /// unchecked, otherwise Indeterminate, e.g. 2 of 5 checked shows Indeterminate. Its handler
        /// is detached so this sync does not check or uncheck every row.
        /// </summary>
        private void UpdateCheckboxState()
        {
            checkboxSelect.CheckedChanged -= ckbSelectCall_CheckedChanged;
            //这里习惯性地设置判断顺序
            if (appListView.Items.Count == 0)
            {
                checkboxSelect.Checked = false;

                checkboxSelect.Enabled = false;
            }
            else
            {
                checkboxSelect.Enabled = true;

                if (checkedList.Count == appListView.Items.Count)
                {
                    checkboxSelect.Checked = true;
                }
                else if (checkedList.Count == 0)
                {
                    checkboxSelect.Checked = false;
                }
                else
                {
                    checkboxSelect.CheckState = CheckState.Indeterminate;
                }
            }
            checkboxSelect.CheckedChanged += ckbSelectCall_CheckedChanged;

            UpdateCheckedInfo();
        }

        private void UpdateCheckedInfo()
        {
            // The selection summary counts app plus data size for each checked row; the label is
            // hidden when nothing is checked.
            long size = 0;
            foreach (AppUninstallListItem item in checkedList)
            {
                size += item.App.Size + item.App.DataSize;
            }
            lbCheckedInfo.Visible = checkedList.Count > 0;
            lbCheckedInfo.Text = string.Format(ML.GetText("DR_App_Checked_Status", "You have selected {0} item(s), can release {1}"), checkedList.Count, CommonNewUtil.GetFileSizeStr(size));
        }

        private void UpdateItemCheckState(AppUninstallListItem item)
        {
            // Rows without an app object are ignored, and Contains keeps a row from being added
            // twice.
            if (item != null && item.App != null)
            {
                if (item.Checked)
                {
                    if (!checkedList.Contains(item))
                    {
                        checkedList.Add(item);
                    }
                }
                else
                {
                    checkedList.Remove(item);
                }
            }
        }



        private void AppListView_MouseEnter(object sender, EventArgs e)
        {
            // The vertical scrollbar is shown only while the pointer is over the list.
            appListView.ScrollBars = GScrollBars.Vertical;
        }

        private void AppListView_MouseLeave(object sender, EventArgs e)
        {
            appListView.ScrollBars = GScrollBars.None;
        }

        private void AppListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row; it changes selection only, not check state.
            if (e.Control && e.KeyCode == Keys.A)
            {
                appListView.SelectAll();
            }
        }

        void AppListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //因为第一列是非排序的
            if (e.Column == 1)
            {
                return;
            }

            GHeaderItem curColumn;
            foreach (GHeaderItem column in appListView.Columns)
            {
                if (column.Index != e.Column)
                {
                    //其余的Column设置为None
                    column.SortDirection = SortOrder.None;
                }
            }

            // Clicking toggles the chosen column and clears the others; an unsorted or ascending
            // column becomes Descending, so the first click sorts descending.
            curColumn = appListView.Columns[e.Column];
            // 通过Column切换字母顺序或倒序排列
            if (curColumn.SortDirection == SortOrder.Ascending || curColumn.SortDirection == SortOrder.None)
            {
                curColumn.SortDirection = SortOrder.Descending;
            }
            else
            {
                curColumn.SortDirection = SortOrder.Ascending;
            }

            appListView.Sort(new Sorter(curColumn.SortDirection, e.Column));
        }

        /// <summary>
        /// Compares rows by display name for column 0, case-insensitively, and by App.Size for any
        /// other column; descending order is produced by swapping the operands, and the result is
        /// always -1, 0 or 1.
        /// </summary>
        private class Sorter : IComparer
        {
            private SortOrder sortOrder;
            private int columnIndex;

            public Sorter(SortOrder sortOrder, int columnIndex)
            {
                this.sortOrder = sortOrder;
                this.columnIndex = columnIndex;
            }

            public int Compare(object x, object y)
            {
                int ret = 0;
                AppUninstallListItem item1 = x as AppUninstallListItem;
                AppUninstallListItem item2 = y as AppUninstallListItem;


                if (columnIndex == 0)
                {
                    string str1 = item1.App.DisplayName;
                    string str2 = item2.App.DisplayName;
                    if (sortOrder == SortOrder.Descending)
                    {
                        string tmp = str1;
                        str1 = str2;
                        str2 = tmp;
                    }
                    int tmp1 = string.Compare(str1, str2, StringComparison.OrdinalIgnoreCase);
            
                    if (tmp1 != 0)
                    {
                        ret = (tmp1 > 0 ? 1 : -1);
                    }
                }
                else
                {
                    //fixed IOS bug #23206
                    long num1 = item1.App.Size;
                    // Only App.Size is compared here, not DataSize; sizes 300 and 100 give 1
                    // ascending and -1 descending, so the larger app comes first when descending.
                    long num2 = item2.App.Size;
                    if (sortOrder == SortOrder.Descending)
                    {
                        long tmp = num1;
                        num1 = num2;
                        num2 = tmp;
                    }
                    if (num1 - num2 != 0)
                    {
                        ret = (num1 - num2 > 0 ? 1 : - 1);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Returns the live checkedList, not a copy, so it reflects later check changes and
        /// removals.
        /// </summary>
        public ICollection CheckedList
        {
            get { return checkedList; }
        }

        public int TotalCount
        {
            get { return appListView.Items.Count; }
        }

        private void OnProgressChanged(int progress)
        {
            var handler = CleanKindProgressChanged;
            if (handler != null)
            {
                handler(this, new CleanKindProgressChangedEventArgs(CleanKind.Apps, progress));
            }
        }

        private void OnStateChanged(IDeviceAppItem app)
        {
            var handler = CleanKindStateChanged;
            if (handler != null)
            {
                handler(this, new CleanKindStateChangedEventArgs(CleanKind.Apps, app.DisplayName, totalSize));
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (BackBtnClick != null)
            {
                BackBtnClick(this, e);
            }
        }

        /// <summary>
        /// Order matters: the purchase check can end the click first, then an empty selection shows
        /// a message instead of opening the dialog.
        /// </summary>
        private void btnUninstall_Click(object sender, EventArgs e)
        {
            //check account
            if (!WafUtils.CheckPurchaseStatus(GALTENEX.UI.Utils.WAFBuyFromKind.AppUninstall, true, GALTENEX.UI.Main.MainForm.CurrentDevice.Connection.DeviceInfo.PSN))
            {
                return;
            }

            if (checkedList.Count == 0)
            {
                MsgBox.Show(this, ML.GetText("DR_SelectAppFirst", "请先选择需要清理的App。"));
                return;
            }
            if (WAF.LogonMember != null)//fixed ls bug 19105
            {
                // The label is the email with '@' replaced; a null or empty email is sent as it
                // is.
                GATracker.Instance.TrackEvent("user_genuine_behavior",
                    WafUtils.IOSEraserPackageName,
                    string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email : WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
            }
            GATracker.Instance.WSTrackEvent("Erase_Applications_Process", "Click_uninstall");
            //fixed ls bug 18439 [Android/iOS] When uninstall conten/App,the rating dialog also pops up
            RatingConfig.GetInstance().Result = OperateResult.Data;
            // The dialog is modal, and rows disappear from the list while it runs through
            // form_OnItemCleanCompleted.
            using (AppUninstallingForm form = new AppUninstallingForm(checkedList))
            {
                form.OnItemCleanCompleted += form_OnItemCleanCompleted;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 当某一个Item完成清理之后，从ListView移除该Item
        /// </summary>
        /// <param name="cleanContent"></param>
        void form_OnItemCleanCompleted(object sender, CleanContentChangedEventArgs cleanContent)
        {
            // Rows are matched by reference to the app object reported by the dialog; an app with
            // no row leaves everything unchanged.
            AppUninstallListItem item = null;
            foreach (AppUninstallListItem i in appListView.Items)
            {
                if (i.App == cleanContent.AppItem)
                {
                    item = i;
                    break;
                }
            }
            if (item != null)
            {
                checkedList.Remove(item);
                appListView.Items.Remove(item);
                UpdateCheckboxState();
                // TotalSize drops by the same app-plus-data amount that LoadData added for this
                // row.
                totalSize -= (item.App.Size + item.App.DataSize);
            }
        }

        private long totalSize;
        public long TotalSize
        {
            get { return totalSize; }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Clearing with DisposeRemovedItem set disposes the rows too; any exception here
                // is ignored so component and base disposal still run.
                this.appListView.DisposeRemovedItem = true;
                this.appListView.Items.Clear();
            }
            catch
            {

            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private GPanel pnlApp;
        private GCustomListView appListView;
        private GCheckBox checkboxSelect;
        private GHeaderItem TitleColumn;
        private GHeaderItem ApkVersionColumn;
        private GHeaderItem AppSizeColumn;
        private GImage imgLoading;
        private GPanel pnlLoading;
        private GLabel lbProgress;
        private GImage imgLeft;
        private GImage imgRight;
        private GImage imgTop;
        private GPanel pnlBottom;
        private GImage gImage2;
        private GButton btnBack;
        private GButton btnUninstall;
        private GLabel lbCheckedInfo;

        /// <summary>
        /// Builds the page: a list with checkbox rows and name, version and size columns, a loading
        /// overlay with a percentage label, thin border lines, and a bottom bar with back,
        /// uninstall and selection summary; the leading spaces in the name caption leave room for
        /// the checkbox that OnLoad places into that header.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlApp = new GPanel();
            this.appListView = new GCustomListView();
            this.TitleColumn = new GHeaderItem();
            this.ApkVersionColumn = new GHeaderItem();
            this.AppSizeColumn = new GHeaderItem();
            this.checkboxSelect = new GCheckBox();
            this.pnlLoading = new GPanel();
            this.imgLoading = new GImage();
            this.lbProgress = new GLabel();
            this.imgLeft = new GImage();
            this.imgRight = new GImage();
            this.imgTop = new GImage();
            this.pnlBottom = new GPanel();
            this.gImage2 = new GImage();
            this.btnBack = new GButton();
            this.btnUninstall = new GButton();
            this.lbCheckedInfo = new GLabel();
            this.pnlApp.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTop)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlApp
            // 
            this.pnlApp.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlApp.Dock = DockStyle.Fill;
            this.pnlApp.GControls.Add(this.appListView);
            this.pnlApp.GControls.Add(this.checkboxSelect);
            this.pnlApp.GControls.Add(this.pnlLoading);
            this.pnlApp.GControls.Add(this.imgLeft);
            this.pnlApp.GControls.Add(this.imgRight);
            this.pnlApp.GControls.Add(this.imgTop);
            this.pnlApp.Location = new System.Drawing.Point(0, 0);
            this.pnlApp.Name = "pnlApp";
            this.pnlApp.Padding = new Padding(20, 0, 20, 0);
            this.pnlApp.Size = new System.Drawing.Size(1070, 571);
            this.pnlApp.TabIndex = 3;
            // 
            // appListView
            // 
            this.appListView.BackColor = System.Drawing.Color.Transparent;
            this.appListView.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.appListView.BorderSelect = true;
            this.appListView.BorderStyle = BorderStyle.None;
            this.appListView.CheckBoxes = true;
            this.appListView.Columns.AddRange(new GHeaderItem[] { this.TitleColumn, this.ApkVersionColumn, this.AppSizeColumn });
            this.appListView.Dock = DockStyle.Fill;
            this.appListView.EvenLineColor = System.Drawing.Color.White;
            this.appListView.FixedItemSize = 60;
            this.appListView.FloatScrollBar = true;
            this.appListView.FrameSelectionBorderColor = System.Drawing.Color.FromArgb(0, 180, 255);
            this.appListView.FrameSelectionFillColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.appListView.FullLastColumnWidth = true;
            this.appListView.GridLines = ListViewGridLines.Both;
            this.appListView.GridLinesColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.appListView.HeaderHeight = 33;
            this.appListView.HighlightBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.appListView.HighlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.appListView.HighlightNoFocusBackColor = System.Drawing.Color.FromArgb(20, 0, 180, 255);
            this.appListView.HighlightNoFocusForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.appListView.HotlightBackColor = System.Drawing.Color.FromArgb(247, 250, 253);
            this.appListView.HotlightForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.appListView.Location = new System.Drawing.Point(21, 1);
            this.appListView.Margin = new Padding(0);
            this.appListView.Name = "appListView";
            this.appListView.OddLineColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.appListView.ScrollBars = GScrollBars.Vertical;
            this.appListView.SelectionMode = SelectionMode.MultiExtended;
            this.appListView.ShowZebras = true;
            this.appListView.Size = new System.Drawing.Size(1028, 570);
            this.appListView.TabIndex = 4;
            this.appListView.TabStop = true;
            this.appListView.ColumnClick += new ColumnClickEventHandler(this.AppListView_ColumnClick);
            this.appListView.ItemCheck += new GCustomListItemCheckEventHandler(this.appListView_ItemCheck);
            this.appListView.MouseEnter += new EventHandler(this.AppListView_MouseEnter);
            this.appListView.MouseLeave += new EventHandler(this.AppListView_MouseLeave);
            this.appListView.KeyUp += new KeyEventHandler(this.AppListView_KeyUp);
            // 
            // TitleColumn
            // 
            this.TitleColumn.AllowResize = false;
            this.TitleColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.TitleColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.TitleColumn.MinimumSize = new System.Drawing.Size(200, 0);
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.Text = "        Application Name";
            this.TitleColumn.TextAlign = HorizontalAlignment.Center;
            this.TitleColumn.Width = 425;
            // 
            // ApkVersionColumn
            // 
            this.ApkVersionColumn.AllowResize = false;
            this.ApkVersionColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.ApkVersionColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.ApkVersionColumn.MinimumSize = new System.Drawing.Size(100, 0);
            this.ApkVersionColumn.Name = "ApkVersionColumn";
            this.ApkVersionColumn.Text = "Apk Version";
            this.ApkVersionColumn.TextAlign = HorizontalAlignment.Center;
            this.ApkVersionColumn.Width = 300;
            // 
            // AppSizeColumn
            // 
            this.AppSizeColumn.AllowResize = false;
            this.AppSizeColumn.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.AppSizeColumn.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.AppSizeColumn.Name = "AppSizeColumn";
            this.AppSizeColumn.Text = "App Size";
            this.AppSizeColumn.TextAlign = HorizontalAlignment.Center;
            this.AppSizeColumn.Width = 300;
            // 
            // checkboxSelect
            // 
            this.checkboxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkboxSelect.Location = new System.Drawing.Point(10, 6);
            this.checkboxSelect.Name = "checkboxSelect";
            this.checkboxSelect.Size = new System.Drawing.Size(36, 24);
            this.checkboxSelect.Spacing = 0;
            this.checkboxSelect.TabIndex = 3;
            this.checkboxSelect.TabStop = true;
            this.checkboxSelect.CheckedChanged += new EventHandler(this.ckbSelectCall_CheckedChanged);
            // 
            // pnlLoading
            // 
            this.pnlLoading.GControls.Add(this.imgLoading);
            this.pnlLoading.GControls.Add(this.lbProgress);
            this.pnlLoading.Location = new System.Drawing.Point(20, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(1030, 571);
            // 
            // imgLoading
            // 
            this.imgLoading.Location = new System.Drawing.Point(457, 245);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(116, 116);
            this.imgLoading.SkinName = "AppLoadAnimationImg";
            this.imgLoading.TabIndex = 7;
            // 
            // lbProgress
            // 
            this.lbProgress.Font = new System.Drawing.Font("Tahoma", 12.5F, System.Drawing.FontStyle.Bold);
            this.lbProgress.ForeColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.lbProgress.Location = new System.Drawing.Point(474, 293);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Opacity = 0.8D;
            this.lbProgress.Size = new System.Drawing.Size(82, 21);
            this.lbProgress.Text = "0%";
            this.lbProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgLeft
            // 
            this.imgLeft.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgLeft.Dock = DockStyle.Left;
            this.imgLeft.Location = new System.Drawing.Point(20, 0);
            this.imgLeft.Name = "imgLeft";
            this.imgLeft.Size = new System.Drawing.Size(1, 571);
            this.imgLeft.TabIndex = 5;
            // 
            // imgRight
            // 
            this.imgRight.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgRight.Dock = DockStyle.Right;
            this.imgRight.Location = new System.Drawing.Point(1049, 0);
            this.imgRight.Name = "imgRight";
            this.imgRight.Size = new System.Drawing.Size(1, 571);
            this.imgRight.TabIndex = 6;
            // 
            // imgTop
            // 
            this.imgTop.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.imgTop.Dock = DockStyle.Top;
            this.imgTop.Location = new System.Drawing.Point(21, 0);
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
            this.pnlBottom.GControls.Add(this.btnUninstall);
            this.pnlBottom.GControls.Add(this.lbCheckedInfo);
            this.pnlBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1070, 54);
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
            this.btnBack.Location = new System.Drawing.Point(20, 11);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 32);
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall.Location = new System.Drawing.Point(910, 11);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(140, 32);
            this.btnUninstall.Text = "Uninstall";
            this.btnUninstall.Click += new EventHandler(this.btnUninstall_Click);
            // 
            // lbCheckedInfo
            // 
            this.lbCheckedInfo.AutoEllipsis = true;
            this.lbCheckedInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheckedInfo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbCheckedInfo.Location = new System.Drawing.Point(81, 5);
            this.lbCheckedInfo.Name = "lbCheckedInfo";
            this.lbCheckedInfo.Size = new System.Drawing.Size(702, 45);
            this.lbCheckedInfo.TabIndex = 12;
            this.lbCheckedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AppCleanMainPage
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.GControls.Add(this.pnlBottom);
            this.GControls.Add(this.pnlApp);
            this.Name = "AppCleanMainPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlApp.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTop)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
