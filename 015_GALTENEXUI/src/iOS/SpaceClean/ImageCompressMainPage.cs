/*
 * Runs a wizard over the photos of a connected device with two modes: scan and compress, or load
 * the camera folder then export and optionally delete. The start buttons call InitScanPhotos,
 * which resets the shared counters and selection and then starts an asynchronous task. That is
 * manager.ScanSpace for compress mode and the device PhotoManager.Load for export mode. The
 * completion callbacks post UI work through SafeBeginInvoke and call ShowPhotoList, which builds
 * date-grouped PhotoListSubControl chunks around the shared allCheckedPhotos list.
 * btnStartCompress_Click then either compresses a snapshot of that selection or hands off to
 * StartDeleteAndExportPhotos. During each run one manager.ChangeHandle handler, attached after
 * RemoveEvents, adds finished photos to shared fields that the completion handlers turn into
 * result text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms; 
using ZALRELIN.Common;
using ZALRELIN.Device;
using GALTENEX.UI.Configs;
using GALTENEX.UI.iOSErase;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using Syromex.AppFramework.Foundation;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using DrFone.OnlineRating;
using WUL.Localization;

namespace GALTENEX.UI.iOS.SpaceClean
{
    /// <summary>
    /// 通讯录管理主界面
    /// </summary>
    [ToolboxItem(false)]
    public partial class ImageCompressMainPage : WUL.Ctrls.GUserControl
    {
        #region 变量定义

        /// <summary>
        /// 图片的平均大小 9M
        /// </summary>
        private const long PhotoSize = 9 * 1024 * 1024;

        /// <summary>
        /// 压缩比率
        /// </summary>
        private readonly int CompressRate = 25;

        /// <summary>
        /// 当前正在扫描的任务引用
        /// </summary>
        private ZALRELIN.Device.IAsyncTask curTask;

        /// <summary>
        /// 正在压缩的图片的大小
        /// </summary>
        private long compresingPhotoSize;

        /// <summary>
        /// 压缩中(可压缩)的图片数量
        /// </summary>
        private int compressingPhotoCount;

        /// <summary>
        /// 选中的图片总大小
        /// </summary>
        private long checkedPhotoSize;

        /// <summary>
        /// 当前选中的图片
        /// </summary>
        private List<ZALRELIN.Device.IPhoto> allCheckedPhotos;

        /// <summary>每个界面展示的图片张数</summary>
        private const int ShowCountPerView = 900;

        /// <summary>压缩进度</summary>
        private int compressedPhotoIndex;

        /// <summary>压缩文件大小</summary>
        private long compressedPhotoSize;

        /// <summary>真正压缩的个数</summary>
        private int realCompressingCount;

        /// <summary>年月的String列表</summary>
        private List<string> yearmonthList;

        /// <summary>  每个子界面的TopLocation的记录 </summary> 
        private Dictionary<int, int> controlIndexTopDic;

         
        /// <summary>是否为压缩</summary>
        private bool isCompress;

        /// <summary>是否已经重启机器</summary>
        private bool isStartRebooting;

        /// <summary>
        /// 是否已经取消扫描
        /// </summary>
        private bool isCancel;

        /// <summary>
        /// 父界面
        /// </summary>
        private IIOSMainEraser owner;

        /// <summary>
        /// Space Clean Manager
        /// </summary>
        private ISpaceCleanManager manager;

        /// <summary>
        /// 备份地址
        /// </summary>
        private string backupPath;

        /// <summary>
        /// 总图片数量
        /// </summary>
        private int totalPhotoCount;

        /// <summary>
        /// 是否已经导出
        /// </summary>
        private bool needExport;

        /// <summary>
        /// 是否已经删除
        /// </summary>
        private bool needDelete;

        /// <summary>
        /// 删除或导出成功的个数
        /// </summary>
        private int exportOrDeleteSuccessCount;

        /// <summary>
        /// 导出成功的图片列表
        /// </summary>
        private List<ZALRELIN.Device.IPhoto> exportSuccessList;
        #endregion

        #region 构造函数

        /// <summary>
        /// 图片压缩的构造函数
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="manager"></param>
        public ImageCompressMainPage(IIOSMainEraser owner, ISpaceCleanManager manager)
            : base()
        {
            // Builds the designer controls first; every later line in this constructor and in
            // OnLoad reads fields that stay null until this runs.
            InitializeComponent();

            var rand = new Random();
            // Random.Next(74, 80) excludes its upper bound, so it yields 74 to 79 and CompressRate
            // ends up between 21 and 26. For example, 77 gives 23. A readonly field may still be
            // assigned here because this is the constructor. The rate then scales every size
            // estimate shown in compress mode.
            this.CompressRate = 100 - rand.Next(74, 80);

            // Both references are kept for the life of the page. manager supplies the scan,
            // compress and export tasks and the ChangeHandle event. owner's Listener is switched
            // on after a successful delete.
            this.manager = manager;
            this.owner = owner;
        }

        #endregion

        #region 初始化数据
        /// <summary>
        /// Runs when the control is loaded. It fills the sample size labels, forces the wizard back
        /// to the ready page and replaces the designer captions with MainConstant strings, so
        /// caption changes take effect only through MainConstant.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ShowDefaultPhoto();

            //设置跳转到第1页
            this.mainWizardControl.ActivePage = this.readyScanPage;

            this.checkboxSelectAll.Text = MainConstant.CameraRollStr;

            //隐藏滚动条
            pnlPhotoControlList.ScrollBars = WUL.Ctrls.GScrollBars.None;

            // One caption serves the ready page Start button and btnStartCompress, which starts
            // compression in compress mode and export in export mode.
            btnStartCompress.Text = btnStartScan.Text = MainConstant.StartBtnStr;
            btnStartDelete.Text = MainConstant.ExportBtnStr;
            // All three Stop buttons share one caption, and both Try Again buttons share another.
            btnScanStop.Text = btnCompressStop.Text = btnExportDeleteStop.Text = MainConstant.INFOStop;

            btnCompressRetry.Text = btnExportDeleteRetry.Text = MainConstant.TryAgainStr;

            btnExportOpenFolder.Text = MainConstant.OpenFolderBtnStr;

            btnPhotoDelete.Text = MainConstant.DeleteBtnStr;
            btnDeleteSuccess.Text = MainConstant.OkStr;
        }

        /// <summary>
        /// 显示默认的图片的大小
        /// </summary>
        private void ShowDefaultPhoto()
        {
            // Fills the ready page sample labels from fixed numbers only. PhotoSize is 9 × 1024 ×
            // 1024 = 9,437,184 bytes.
            this.lbBefore.Text = string.Format(
                MainConstant.BeforeCompressPhotoSizeStr,
                CommonNewUtil.GetFileSizeStr(PhotoSize, false, false));


            // The after value is a quarter of the sample: 9,437,184 × 25 / 100 = 2,359,296 bytes.
            // The L suffix makes the arithmetic long, and multiplying before dividing keeps the
            // result exact.
            long AfterCompressSize = 9L * 1024 * 1024 * 25 / 100;
            this.lbAfter.Text = string.Format(
                MainConstant.AfterCompressPhotoSizeStr,
                CommonNewUtil.GetFileSizeStr(AfterCompressSize, false, false));
        }
        #endregion

        #region 事件

        #region 准备页面

        /// <summary>
        /// 点击开始按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartScan_Click(object sender, EventArgs e)
        {
            // The designer also wires the compress page's Try Again button to this handler, so a
            // retry runs a fresh scan rather than resuming the old task.
            Trace.WriteLine("<SE_Compress> Start Scan....");

            // true selects compress mode, which InitScanPhotos records in isCompress before it
            // starts manager.ScanSpace.
            this.InitScanPhotos(true);
        }

        /// <summary>
        /// 没有图片可压缩的时候
        /// </summary>
        private void SkipToNoDataPage()
        {
            // Both labels sit at the same spot on NoPhotoPage, so exactly one is shown:
            // lbScanComplete after a compress scan and lbNoDeletingPhoto after an export load.
            this.lbScanComplete.Visible = this.isCompress;
            this.lbNoDeletingPhoto.Visible = !this.isCompress;

            this.mainWizardControl.ActivePage = this.NoPhotoPage;
        }


        #endregion

        #region 扫描页面

        /// <summary>
        /// 扫描进度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void task_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //在主线程中修改显示值
            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                // This handler is shared by the scan task and the load task. The percentage goes
                // straight into the bar, so the task is expected to report values inside the bar's
                // range.
                this.progressBarScan.Value = e.ProgressPercentage;
            }));
        }

        /// <summary>
        /// 取消扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressTimeControlScan_ButtonClick(object sender, EventArgs e)
        {
            // Any answer other than OK leaves the scan running untouched.
            if (MsgBox.Show(this, MainConstant.CancelWipeConfirmStr, MsgBoxType.btnYesNo, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // Cancelling applies only while the device is online and the scan page is still
            // showing; otherwise the click does nothing after the dialog.
            if (MainForm.CurrentDevice.Connection.IsOnline)
            {
                if (this.mainWizardControl.ActivePage == this.scaningPage)
                {
                    Trace.WriteLine("<SE_Compress>: Scan Cancel");

                    // Disabling Stop keeps a second confirmation and a second Cancel call from
                    // being issued for the same task.
                    this.btnScanStop.Enabled = false;

                    // isCancel is set before Cancel() is called. OnScanAllCompleted,
                    // LoadPhotosCompleted and the ShowPhotoList loops all test it, and they return
                    // to the ready page instead of showing results.
                    isCancel = true;

                    //取消扫描
                    if (this.curTask != null)
                    {
                        this.curTask.Cancel();
                    }

                    // The page switches at once without waiting for the task to end; the
                    // completion callback still runs later and sees isCancel.
                    this.mainWizardControl.ActivePage = this.readyScanPage;
                }
            }
        }

        /// <summary>
        /// 单个图片被压缩完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cleanContent"></param>
        private void manager_ChangeHandle(object sender, ZALRELIN.Device.CleanContentChangedEventArgs cleanContent)
        {
            // Counts each photo reported during a compress scan. For example, reports of 4 MB, 3
            // MB and 2 MB leave compresingPhotoSize at 9 MB and compressingPhotoCount at 3.
            // Reports without a photoItem are ignored. Only fields change here, no controls. These
            // totals feed the result title and the select-all tri-state test.
            if (cleanContent.photoItem != null)
            {
                compresingPhotoSize += cleanContent.photoItem.Size;
                compressingPhotoCount++;
            }
        }


        /// <summary>
        /// 完成照片扫描后一次性完成事件注册    2013-3-8 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScanAllCompleted(object sender, ZALRELIN.Device.SyncCompletedEventArgs e)
        {
            // curTask is cleared on the first completion, so a repeated completion call for the
            // same scan returns here without touching the UI.
            if (this.curTask == null)
            {
                return;
            }

            // curTask is cleared before the UI work is posted, so a later Stop or cancel check
            // finds no running task.
            this.curTask = null;

            //在主线程中添加显示值
            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                try
                {
                    // Closes any MsgBox still open, such as a pending Stop confirmation, because
                    // the scan it asked about has ended.
                    MsgBox.CloseAll();
                    this.btnScanStop.Enabled = false;

                    // The photo count comes from manager.PhotoManager.Photos, while the sizes come
                    // from the counters that manager_ChangeHandle filled during the scan.
                    ZALRELIN.Device.IPhotoList photos = manager.PhotoManager.Photos;
                    Trace.WriteLine(string.Format("<SE_Compress>ScanComplete Result:{0}", e.Result));

                    if (photos != null && photos.Count > 0)
                    {
                        // For example, compresingPhotoSize 1,000,000,000 bytes with CompressRate
                        // 23 gives 1,000,000,000 × 77 / 100 = 770,000,000 bytes. The
                        // multiplication runs in long before the division.
                        long CompressedSize = compresingPhotoSize * (100 - CompressRate) / 100;
                        this.lKControlResultTitle.Text = string.Format(MainConstant.TotalCanCompressSizeStr,
                            CommonNewUtil.GetFileSizeStr(CompressedSize));

                        // Everything starts selected, so the selected count and size equal the
                        // totals. updateTotal true also fills lkTotalCount.
                        this.UpdateScanResult(photos.Count, compresingPhotoSize, photos.Count, true);

                        if (isCancel)
                        {
                            this.mainWizardControl.ActivePage = this.readyScanPage;
                        }
                        else
                        {
                            //展示照片
                            this.ShowPhotoList();

                            // After the list is built, checkedPhotoSize is seeded with the full
                            // size. JudgeDiskIsOK reads it before any checkbox change recomputes
                            // it.
                            this.mainWizardControl.ActivePage = this.scanSuccessPage;

                            //第一次用选中的显示大小刷新一次
                            checkedPhotoSize = compresingPhotoSize;
                        }
                    }
                    else if (e.Result == ZALRELIN.Device.SyncResult.Cancelled)
                    {
                        // An empty result returns to the ready page only when the task reports
                        // Cancelled; any other empty result shows the no-data page.
                        this.mainWizardControl.ActivePage = this.readyScanPage;
                    }
                    else
                    {
                        this.SkipToNoDataPage();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are traced and swallowed, leaving the wizard on whatever page it
                    // reached.
                    Trace.WriteLine("<SE_Compress> OnScanAllComplete Error: " + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 修改扫描结果
        /// </summary>
        /// <param name="selectedCount"></param>
        /// <param name="selectedPhotoSize"></param>
        private void UpdateScanResult(int selectedCount, long selectedPhotoSize, int totalCount, bool updateTotal)
        {
            // Writes the selection line and, when updateTotal is true, the total line. In compress
            // mode the size shown is (100 − CompressRate) percent of the selection: 400,000,000
            // bytes at rate 25 shows 300,000,000. Export mode shows the raw size.
            if (this.isCompress)
            {
                string totalSize = CommonNewUtil.GetFileSizeStr(selectedPhotoSize * (100 - CompressRate) / 100);

                // The plural format is used only for counts above one; zero and one both use the
                // singular format.
                this.lkControlResultChecked.Text = string.Format(selectedCount > 1
                    ? MainConstant.CheckedManyCompressingPhotoStr : MainConstant.CheckedSingleCompressingPhotoStr,
                    selectedCount, totalSize);
            }
            else
            {
                string allSize = CommonNewUtil.GetFileSizeStr(selectedPhotoSize);

                this.lkControlResultChecked.Text = string.Format(selectedCount > 1
                    ? MainConstant.CheckedManyCompressingPhotoStr : MainConstant.CheckedSingleCompressingPhotoStr,
                    selectedCount, allSize);
            }

            // Selection changes pass false, so the total line keeps the text set when the scan or
            // load finished.
            if (!updateTotal)
            {
                return;
            }

            //修改总数图片主信息
            string totalInfo = GetPhotoCountStr(totalCount, false) + ", " + CommonNewUtil.GetFileSizeStr(compresingPhotoSize, false, false);
            // The total line takes its count from totalCount but its size always from
            // compresingPhotoSize, never from selectedPhotoSize.
            this.lkTotalCount.Text = totalInfo;
            // A zero-length link area is set, so no span of the total text is marked as a link.
            this.lkTotalCount.LinkArea = new LinkArea(0, 0);
        }

        #region 图片列表部分

        /// <summary>
        /// 每次扫描成功之前都清空一遍    2013-3-8
        /// </summary>
        private void DisposeShowScanPage()
        {
            // Empties the photo list before each build, before compression and when leaving the
            // page. Any exception during the teardown is swallowed, so a failure leaves the rest
            // of the list as it was.
            try
            {
                //释放年月的和滚动container的位置的
                this.yearmonthList = new List<string>();
                // Both index structures are replaced, not set to null.
                // pnlPhotoControlList_Scrolling skips a null map, and an empty map simply matches
                // nothing.
                this.controlIndexTopDic = new Dictionary<int, int>();

                // A garbage collection is forced only when the panel held more than one child,
                // that is, after a real list had been built.
                bool bHadPhoto = this.pnlPhotoControlList.GControls.Count > 1;
                foreach (WUL.Ctrls.GControl subListControl in this.pnlPhotoControlList.GControls)
                {
                    WUL.Ctrls.GScrollableControl scrollControl = subListControl as WUL.Ctrls.GScrollableControl;

                    // Group controls drop their photos through DeletePhotos; every child then has
                    // its own child controls cleared.
                    if ((object)scrollControl is PhotoListSubControl)
                    {
                        (scrollControl as PhotoListSubControl).DeletePhotos();
                    }

                    scrollControl.GControls.Clear();
                }

                this.pnlPhotoControlList.GControls.Clear();

                //立即回收内存
                if (bHadPhoto)
                {
                    // The collection runs right away so the memory held by the discarded groups is
                    // reclaimed before the next list is built.
                    GC.Collect();
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 展示图片列表    2013-3-8
        /// </summary>
        private void ShowPhotoList()
        {
            // Builds the list in three passes. The first groups the sorted photos into
            // PhotoListSubControl chunks. The second lets each chunk create its items and records
            // its scroll top. The third hands the date selector to the groups. Each pass returns
            // early once isCancel is set, leaving whatever was built so far.
            Trace.WriteLine("<SE_Compress> ShowPhotoList....");

            //清空SubListControl，释放资源
            this.DisposeShowScanPage();

            //根据是压缩界面还是导出界面展示不同图片
            IPhotoList photosList = null;
            // Compress mode lists the manager's scan results; export mode lists the items of the
            // device's Camera folder.
            if (this.isCompress)
            {
                photosList = this.manager.PhotoManager.Photos;
            }
            else
            {
                photosList = GetCameraPhotos();
            }

            //先把所有的图片放在List中倒序排序
            List<IPhoto> photoList = new List<IPhoto>();
            // The photos are copied into a List so they can be sorted without reordering the
            // source collection.
            foreach (IPhoto i in photosList)
            {
                photoList.Add(i);
            }

            // Comparing b to a reverses the AddedTime order, so the newest photo comes first.
            photoList.Sort(delegate(IPhoto a, IPhoto b)
            {
                return b.AddedTime.CompareTo(a.AddedTime);
            });

            //定义年月变量
            int CurrYear = 0;
            // CurrYear starts at 0, which no DateTime has. The first dated photo therefore always
            // takes the new-day branch and creates SubListControl before the same-day branch can
            // dereference it.
            int CurrMonth = 0;
            int CurrDay = 0;

            //定义SubListControl;
            PhotoListSubControl SubListControl = null;

            // Photos whose AddedTime equals DateTime.MinValue are set aside here and grouped after
            // all dated photos under a MinValue header.
            List<IPhoto> failList = new List<IPhoto>();

            foreach (IPhoto photo in photoList)
            {
                //判断是否要退出
                if (this.isCancel)
                {
                    return;
                }

                //获取当前图片数据 added time
                DateTime FailTime = photo.AddedTime;

                if (FailTime == DateTime.MinValue)
                {
                    failList.Add(photo);
                }
                else if (FailTime.Year == CurrYear && FailTime.Month == CurrMonth && FailTime.Day == CurrDay)
                {
                    //当前的图片年月相同
                    if (SubListControl.PhotoCount >= ShowCountPerView)
                    {
                        // Each control holds at most ShowCountPerView (900) photos. When a chunk
                        // is full, UpdateTimeText(true) is called on it and a new chunk gets the
                        // next ListIndex. For example, 2,000 photos from one day become chunks of
                        // 900, 900 and 200 with indexes 0, 1 and 2.
                        SubListControl.UpdateTimeText(true);

                        //重建一个新的ListIndex索引+1,索引从0开始的
                        int NewIndex = SubListControl.ListIndex + 1;

                        SubListControl = new PhotoListSubControl(FailTime, allCheckedPhotos, NewIndex);
                        // true tells AddPhoto to initialise the new chunk and add it to the panel
                        // before the photo goes in.
                        this.AddPhoto(SubListControl, photo, true);
                    }
                    else
                    {
                        // The chunk still has room, so the photo is only appended.
                        this.AddPhoto(SubListControl, photo, false);
                    }
                }
                else
                {
                    //当前的图片年月不相同
                    CurrYear = FailTime.Year;
                    CurrMonth = FailTime.Month;
                    CurrDay = FailTime.Day;

                    // A new day always starts a fresh chunk at ListIndex 0.
                    SubListControl = new PhotoListSubControl(FailTime, allCheckedPhotos, 0);
                    this.AddPhoto(SubListControl, photo, true);
                }
            }

            if (failList.Count != 0)
            {
                // All undated photos share one chunk sequence that starts at index 0, placed after
                // every dated group.
                SubListControl = new PhotoListSubControl(DateTime.MinValue, allCheckedPhotos, 0);

                for (int i = 0; i < failList.Count; i++)
                {
                    if (this.isCancel)
                    {
                        return;
                    }

                    IPhoto photoitem = failList[i];

                    //当前的图片年月相同
                    if (SubListControl.PhotoCount >= ShowCountPerView)
                    {
                        SubListControl.UpdateTimeText(true);

                        //重建一个新的ListIndex索引+1,索引从0开始的
                        int NewIndex = SubListControl.ListIndex + 1;
                        SubListControl = new PhotoListSubControl(DateTime.MinValue, allCheckedPhotos, NewIndex);
                    }

                    // needAddControl is true at i = 0, 900, 1800 and so on, exactly when a chunk
                    // has just been created, so each undated chunk is added to the panel once.
                    AddPhoto(SubListControl, photoitem, i % ShowCountPerView == 0);
                }
            }

            // Every child is a group control at this point, because the panel was cleared and only
            // AddPhoto has added to it since.
            for (int i = 0; i < this.pnlPhotoControlList.GControls.Count; i++)
            {
                if (this.isCancel)
                {
                    return;
                }

                PhotoListSubControl curSubListControl = this.pnlPhotoControlList.GControls[i] as PhotoListSubControl;
                this.yearmonthList.Add(curSubListControl.DateTimeStr);
                // Each group creates its items with the initial checked state taken from the
                // select-all box.
                curSubListControl.AddPhotos(this.checkboxSelectAll.Checked);
                // DoEvents lets pending window messages run before Top is read below. It also lets
                // other UI events run in the middle of the build.
                System.Windows.Forms.Application.DoEvents();

                // The scroll target sits 6 pixels above the group unless it would come too close
                // to the top. Top 100 gives 94. Top 10 gives 4, and 4 − 6 ≤ 0, so 10 is kept.
                int Controlheight = curSubListControl.Top - 6;
                if (Controlheight - 6 <= 0)
                {
                    Controlheight = curSubListControl.Top;
                }

                // The key is the panel index and the value is the vertical scroll target.
                // RequestMyShown and the Scrolling handler both read this map.
                this.controlIndexTopDic.Add(i, Controlheight);

                // 补全最后一个Container的空间
                if (i == this.pnlPhotoControlList.GControls.Count - 1 && i != 0)
                {
                    // The last group of a list with more than one group gets a blank filler panel
                    // after it, so it can still be scrolled up to the top. For example, a list 472
                    // tall and a last group 300 tall give a filler 472 − 300 − 5 = 167 pixels high
                    // and 1,035 wide. No filler is added when the last group already fills the
                    // view.
                    if (this.pnlPhotoControlList.Height <= curSubListControl.Height)
                    {
                        break;
                    }

                    WUL.Ctrls.GPanel pnl = new WUL.Ctrls.GPanel();
                    pnl.Size = new System.Drawing.Size(this.pnlPhotoControlList.Width - 15, this.pnlPhotoControlList.Height - curSubListControl.Height - 5);
                    this.pnlPhotoControlList.GControls.Add(pnl);

                    // The loop stops here so the filler just added, which is not a group control,
                    // never reaches the cast and DateTimeStr above.
                    break;
                }
            }

            //年月复选框控件加载 Items 值，最后为全选
            this.checkboxDateListControl.AddItems(this.yearmonthList, 0);
            // The date selector receives one header per chunk in list order, and is then set
            // checked.
            this.checkboxDateListControl.Checked = true;

            for (int i = 0; i < this.pnlPhotoControlList.GControls.Count; i++)
            {
                if (this.isCancel)
                {
                    return;
                }

                // The filler panel fails this cast and is skipped by the null check.
                PhotoListSubControl curSubListControl = this.pnlPhotoControlList.GControls[i] as PhotoListSubControl;

                if (curSubListControl != null)
                {
                    // Each group receives the full header list.
                    curSubListControl.RequestList(this.yearmonthList);

                    if (i == 0)
                    {
                        // Only the first group gets the shared date selector, matching the list's
                        // starting scroll position at the top.
                        curSubListControl.SetComboBoxStatus(false, checkboxDateListControl);
                    }
                }
            }
        }

        /// <summary>
        /// 更新图片列表展示。
        /// 第一个年月的任意时间，该年月放在上方。
        /// </summary>
        /// <param name="index"></param>
        private void curSubListControl_RequestMyShown(int index)
        {
            // Brings group index into view; the designer also wires checkboxDateListControl's
            // ReportShowingControlIndex here. index must be a key in controlIndexTopDic, meaning a
            // group built by the latest ShowPhotoList.
            this.SetSubControlShown(index);

            //取消Scoll事件
            this.pnlPhotoControlList.Scrolling -= new System.Windows.Forms.ScrollEventHandler(this.pnlPhotoControlList_Scrolling);

            // Scrolling is detached around this programmatic scroll. Otherwise it would map the
            // new position back to a group and move the date selector a second time.
            int ShowIndex = this.controlIndexTopDic[index];
            this.pnlPhotoControlList.ScrollToVerticalPos(ShowIndex);

            //注册事件
            this.pnlPhotoControlList.Scrolling += new System.Windows.Forms.ScrollEventHandler(this.pnlPhotoControlList_Scrolling);
        }

        /// <summary>
        /// 图片列表滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPhotoControlList_Scrolling(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The map is null before the first build, when there is nothing to match.
            if (this.controlIndexTopDic == null)
            {
                return;
            }

            //1. 最后一个年月的任何时间，最后年月显示在最上面
            for (int i = 0; i < this.controlIndexTopDic.Count; i++)
            {
                // Maps a scroll position to the group whose top is at or above it. With tops {0:
                // 0, 1: 400, 2: 900}, NewValue 500 picks group 1, and 950 picks group 2 through
                // the first test. On the last key the first half of the && is false, so [i + 1] is
                // never read there. A position above the first top matches nothing.
                if (this.controlIndexTopDic[this.controlIndexTopDic.Count - 1] <= e.NewValue)
                {
                    this.SetSubControlShown(this.controlIndexTopDic.Count - 1);
                    return;
                }
                else if (this.controlIndexTopDic[i] <= e.NewValue && this.controlIndexTopDic[i + 1] > e.NewValue)
                {
                    //设置当前的年月显示在最前
                    this.SetSubControlShown(i);
                    return;
                }
            }
        }

        /// <summary>
        /// 最前面的年月设置为显示
        /// </summary>
        /// <param name="index"></param>
        private void SetSubControlShown(int index)
        {
            // Gives checkboxDateListControl to the group at index and null to every other group,
            // so one group hosts it at a time. Non-group children such as the filler are skipped.
            for (int i = 0; i < this.pnlPhotoControlList.GControls.Count; i++)
            {
                PhotoListSubControl curSubListControl = this.pnlPhotoControlList.GControls[i] as PhotoListSubControl;

                if (curSubListControl != null)
                {
                    if (i == index)
                    {
                        curSubListControl.SetComboBoxStatus(false, checkboxDateListControl);
                    }
                    else
                    {
                        curSubListControl.SetComboBoxStatus(false, null);
                    }
                }
            }
        }

        /// <summary>
        /// 每年每月的全路径图片文件夹
        /// </summary>
        /// <param name="subControl"></param>
        /// <param name="photo"></param>
        private void AddPhoto(GALTENEX.UI.iOSErase.PhotoListSubControl subControl, IPhoto photo, bool needAddControl)
        {
            // Appends a photo to a chunk and, for a new chunk, first sizes it and adds it to the
            // panel. A null chunk is ignored.
            if (subControl == null)
            {
                return;
            }

            if (needAddControl)
            {
                // A new chunk is made 20 pixels narrower than the list and added before its events
                // are hooked. Both events lead back to this page.
                subControl.Margin = new Padding(0);
                subControl.InitControl(this.pnlPhotoControlList.Width - 20, new System.Windows.Forms.Padding(0, 10, 0, 20), new System.Drawing.Size(24, 20));
                this.pnlPhotoControlList.GControls.Add(subControl);

                subControl.RequestMyShown += new GALTENEX.UI.iOSErase.PhotoListSubControl.UpdateShowingChildByIndexHandler(this.curSubListControl_RequestMyShown);
                subControl.CheckedChanged += new EventHandler(subControl_CheckedChanged);
            }

            subControl.AddPhoto(photo);
        }

        /// <summary>
        /// 子界面的图片选择发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subControl_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The select-all handler is detached while its state is set here. Running it would
                // clear allCheckedPhotos and push one state onto every group, undoing the change
                // being reported.
                checkboxSelectAll.CheckedChanged -= new EventHandler(checkboxSelectAll_CheckedChanged);

                // The tri-state comes from the shared list. A count equal to compressingPhotoCount
                // shows Checked, zero shows Unchecked, and anything between shows Indeterminate;
                // for example, 120 of 300 selected shows Indeterminate.
                if (allCheckedPhotos.Count == compressingPhotoCount)
                {
                    checkboxSelectAll.CheckState = CheckState.Checked;
                }
                else if (allCheckedPhotos.Count == 0)
                {
                    checkboxSelectAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                    checkboxSelectAll.CheckState = CheckState.Indeterminate;
                }

                checkboxSelectAll.CheckedChanged += new EventHandler(checkboxSelectAll_CheckedChanged);

                // Recomputes the selection size and the Start button state after the box is
                // updated.
                this.ChangeCheckedResult();
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed.
                Trace.WriteLine("<SE_Compress> subControl_CheckedChanged Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears the shared selection list, then asks every group to apply the select-all state.
        /// ChangeCheckedResult then recomputes from whatever the list holds afterwards.
        /// </summary>
        private void checkboxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //全选和取消全选
                this.allCheckedPhotos.Clear();
                for (int i = 0; i < this.pnlPhotoControlList.GControls.Count; i++)
                {
                    PhotoListSubControl curSubListControl = this.pnlPhotoControlList.GControls[i] as PhotoListSubControl;

                    if (curSubListControl != null)
                    {
                        curSubListControl.UpdateCheckStatus(checkboxSelectAll.Checked);
                    }
                }

                this.ChangeCheckedResult();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("<SE_Compress> checkboxSelectAll_CheckedChanged Error: " + ex.Message);
            }
        }

        /// <summary>
        /// 当选中的图片发生变化时，重新显示选中的图片总大小
        /// </summary>
        private void ChangeCheckedResult()
        {
            // Recomputes from scratch rather than by difference, so 2 MB + 3 MB selected gives 5
            // MB. JudgeDiskIsOK and the export path dialog check free disk space against this
            // value.
            checkedPhotoSize = 0;
            foreach (IPhoto photo in this.allCheckedPhotos)
            {
                checkedPhotoSize += photo.Size;
            }

            // updateTotal is false, so only the selection line changes; the total argument is not
            // used.
            this.UpdateScanResult(allCheckedPhotos.Count, checkedPhotoSize, compressingPhotoCount, false);

            // Start stays disabled while nothing is selected.
            this.btnStartCompress.Enabled = this.allCheckedPhotos.Count != 0;
        }

        /// <summary>
        /// 返回主页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackHome_Click(object sender, EventArgs e)
        {
            // Shared by every back button, the OK button after a delete, and device_DisConnected.
            Trace.WriteLine("<SE_Compress> btnBackHome_Click");

            //没有在准备页面时，点击业务主页
            if (this.mainWizardControl.ActivePage != this.readyScanPage
                && MainForm.CurrentDevice != null && MainForm.CurrentDevice.Connection.IsOnline)
            {
                // Inside the feature with an online device, this only moves between pages. After
                // an export-only run (needExport and not needDelete), the export page returns to
                // the results list, which is still built. Every other case returns to the ready
                // page.
                if (this.mainWizardControl.ActivePage == this.exportAndDeletePage && !needDelete && needExport)
                {
                    //导出成功后，跳回扫描结果
                    this.mainWizardControl.ActivePage = this.scanSuccessPage;
                }
                else
                {
                    this.mainWizardControl.ActivePage = this.readyScanPage;
                }
            }
            else
            {
                // On the ready page, or with no device or one whose IsOnline is false, the list is
                // emptied and BackBtnClick lets the host leave this page.
                this.DisposeShowScanPage();

                if (this.BackBtnClick != null)
                {
                    this.BackBtnClick(sender, e);
                }
            }
        }

        /// <summary>
        /// 开始导出图片 点击后进入图片列表界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartDelete_Click(object sender, EventArgs e)
        {
            // The designer also wires the export page's Try Again button here. false selects
            // export mode, which loads the camera folder instead of scanning.
            this.InitScanPhotos(false);
        }

        #endregion
        /// <summary>
        /// 获取相机照片集合
        /// </summary>
        /// <returns></returns>
        private ZALRELIN.Device.IPhotoList GetCameraPhotos()
        {
            // Returns the items of the first folder whose Category is Camera, or null when there
            // is none. ShowPhotoList and LoadPhotosCompleted both call this.
            foreach (ZALRELIN.Device.IPhotoFolder folder in MainForm.CurrentDevice.PhotoManager.Folders)
            {
                if (folder.Category == ZALRELIN.Device.MediaFolderCategory.Camera)
                {
                    return folder.Items;
                }
            }

            return null;
        }

        /// <summary>
        /// 加载图片完成    2013-3-8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadPhotosCompleted(object sender, ZALRELIN.Device.SyncCompletedEventArgs e)
        {
            // Export-mode counterpart of OnScanAllCompleted, posted to the UI. No ChangeHandle
            // handler runs during a load, so the totals are computed here by summing the folder.
            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                try
                {
                    MsgBox.CloseAll();
                    this.btnScanStop.Enabled = false;
                    // curTask is cleared so the Stop and cancel checks see no running task.
                    curTask = null;

                    IPhotoList photos = GetCameraPhotos();
                    Trace.WriteLine(string.Format("<SE_Compress>LoadPhotosCompleted Result:{0}----CompressingPhotoCount:{1}", e.Result, photos.Count));

                    //图片列表加载失败或者是没有图片
                    if (photos == null || photos.Count == 0)
                    {
                        if (e.Result == ZALRELIN.Device.SyncResult.Cancelled)
                        {
                            this.mainWizardControl.ActivePage = this.readyScanPage;
                        }
                        else
                        {
                            this.SkipToNoDataPage();
                        }
                    }
                    else
                    {
                        // totalPhotoCount records the size of the folder as loaded.
                        totalPhotoCount = photos.Count;
                        foreach (IPhoto i in photos)
                        {
                            // Adds to compresingPhotoSize, which InitScanPhotos reset to 0. Sizes
                            // of 1 MB, 2 MB and 4 MB give 7 MB, and the count is then set to 3.
                            compresingPhotoSize += i.Size;
                        }

                        compressingPhotoCount = photos.Count;
                        checkedPhotoSize = compresingPhotoSize;

                        // Export mode shows the raw total size, with no CompressRate applied.
                        this.lKControlResultTitle.Text = string.Format(MainConstant.TotalCanCompressSizeStr,
                            CommonNewUtil.GetFileSizeStr(compresingPhotoSize));
                        this.UpdateScanResult(photos.Count, compresingPhotoSize, photos.Count, true);
                        
                        if (!isCancel)
                        {
                            this.ShowPhotoList();

                            this.mainWizardControl.ActivePage = this.scanSuccessPage;
                        }
                        else
                        {
                            this.mainWizardControl.ActivePage = this.readyScanPage;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("<SE_Compress> LoadPhotosCompleted Error: " + ex.Message);
                    // Unlike the compress handler, an error here returns the wizard to the ready
                    // page.
                    this.mainWizardControl.ActivePage = this.readyScanPage;
                }
            }));
        }

        #endregion       

        #region 

        /// <summary>
        ///  点击开始按钮后，扫描图片
        /// </summary>
        private void InitScanPhotos(bool isCompress)
        {
            // Shared start for both modes. It records the mode, resets every counter and the
            // selection, shows the scan page, empties any old list and starts the task. The mode
            // must be set first because UpdateScanResult, ShowPhotoList and SkipToNoDataPage all
            // branch on isCompress.
            this.isCompress = isCompress;
            this.isStartRebooting = false;

            if (isCompress)
            {
                this.btnStartCompress.Enabled = true;
                // The delete checkbox is shown only in export mode and starts unchecked, so Start
                // exports without deleting unless it is ticked.
                this.checkBoxSelectDelete.Visible = false;
            }
            else
            {
                this.checkBoxSelectDelete.Visible = true;
                this.checkBoxSelectDelete.Checked = false;
            }

            this.lbScaningPath.Text = string.Empty;
            compresingPhotoSize = 0;
            compressingPhotoCount = 0;

            // A new list instance replaces the old one; the groups built later receive this
            // instance.
            allCheckedPhotos = new List<IPhoto>();
            checkedPhotoSize = 0;

            this.progressBarScan.Value = 0;
            this.btnScanStop.Enabled = true;

            isCancel = false;
            this.lbScanTitle.Text = MainConstant.ScaningStr;
            this.mainWizardControl.ActivePage = this.scaningPage;

            this.DisposeShowScanPage();

            // The handler is detached while the box is reset to checked, so the reset does not
            // clear the selection or refresh groups that are about to be discarded.
            this.checkboxSelectAll.CheckedChanged -= new System.EventHandler(this.checkboxSelectAll_CheckedChanged);
            this.checkboxSelectAll.Checked = true;
            this.checkboxSelectAll.CheckedChanged += new System.EventHandler(this.checkboxSelectAll_CheckedChanged);

            if (isCompress)
            {
                // RemoveEvents runs first so that a handler left from a previous compress or
                // export run does not also count scan reports. A leftover compress_ChangeHandle,
                // for instance, would raise compressedPhotoIndex during the scan.
                this.RemoveEvents();
                this.manager.ChangeHandle += new CleanItemChangedHandler(this.manager_ChangeHandle);
                // ProgressChanged is hooked on the task that ScanSpace returns, after the task has
                // been started.
                this.curTask = this.manager.ScanSpace(CleanKind.Photo, this.OnScanAllCompleted, null);
                this.curTask.ProgressChanged += new ProgressChangedEventHandler(this.task_ProgressChanged);
            }
            else
            {
                // The load goes through the device PhotoManager rather than manager, and no
                // ChangeHandle handler is attached for it.
                curTask = MainForm.CurrentDevice.PhotoManager.Load(this.LoadPhotosCompleted, null);
                curTask.ProgressChanged += new ProgressChangedEventHandler(this.task_ProgressChanged);
            }
        }
        #endregion

        #region 压缩

        /// <summary>
        /// 开始压缩图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartCompress_Click(object sender, EventArgs e)
        {
            //如果是导出
            if (!isCompress)
            {
                // In export mode the same Start button begins an export, and the checkbox decides
                // whether the exported photos are deleted too.
                this.StartDeleteAndExportPhotos(true, checkBoxSelectDelete.Checked);
                return;
            }

            Trace.WriteLine("<SE_Compress> Ready for Compressing...");

            //检测授权
            if (!WafUtils.CheckPurchaseStatus(WAFBuyFromKind.PhotoCompress, true, MainForm.CurrentDevice.Connection.DeviceInfo.PSN))
            {
                // A failed purchase check stops here before any state changes.
                return;
            }

            if (WAF.LogonMember != null)
            {
                GATracker.Instance.TrackEvent("user_genuine_behavior"
                    , WafUtils.IOSEraserPackageName
                    , string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email
                    : WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at")
                    , null);
            }

            // This local variable is separate from the backupPath field; the folder chosen here
            // stays inside this method.
            string backupPath = string.Empty;
            // JudgeDiskIsOK fills the path and may show dialogs; false ends the attempt with
            // nothing started.
            if (!this.JudgeDiskIsOK(ref backupPath))
            {
                return;
            }

            // The rating result starts at Fail and is changed only by OnCompressCompleted.
            RatingConfig.GetInstance().Result = OperateResult.Fail;
            GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_StartPhotoCompress");

            //获取所有选中的图片（因为弹出磁盘更换面板的时候有可能图片发生了变化）
            List<IPhoto> hasCheckedList = new List<IPhoto>();
            // The selection is copied into a separate list, so the photos to compress stay fixed
            // even if allCheckedPhotos changes later.
            hasCheckedList.AddRange(allCheckedPhotos);
            // realCompressingCount is the denominator of the progress title and the target that
            // OnCompressCompleted compares against.
            realCompressingCount = hasCheckedList.Count;

            //设置进度
            compressedPhotoIndex = 0;
            compressedPhotoSize = 0;

            Trace.WriteLine("<SE_Compress> Start Compress...");
            // Result widgets are hidden and progress widgets are shown, so the page looks fresh
            // even after an earlier run.
            this.btnCompressBack.Visible = this.lkCompressResult.Visible = this.lkWhyCompressFailed.Visible = this.btnCompressRetry.Visible = false;
            this.btnCompressStop.Visible = this.lbCompressWarn.Visible = this.btnCompressStop.Enabled = this.progressBarCompress.Visible = true;

            //进度条从0开始
            progressBarCompress.Value = 0;
            // The title starts at 0 of realCompressingCount.
            lbCompressTitle.Text = string.Format(MainConstant.CompressingStatusStr, compressedPhotoIndex, realCompressingCount);

            // The photos to compress were already copied into hasCheckedList, so the list can be
            // torn down here.
            this.DisposeShowScanPage();
            this.mainWizardControl.ActivePage = this.compressingPage;

            //创建文件夹
            backupPath = Path.Combine(backupPath, DateTime.Now.ToString("MM-dd-yyyy"));
            // Output goes into a subfolder named for the current day in month-day-year form,
            // created when missing.
            if (!Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }

            //把所有选中的图片放进去
            CheckedPhotoList photos = new CheckedPhotoList(hasCheckedList);

            //Events
            this.RemoveEvents();
            // Only compress_ChangeHandle counts reports during compression, after RemoveEvents
            // cleared the others.
            this.manager.ChangeHandle += new CleanItemChangedHandler(this.compress_ChangeHandle);
            curTask = this.manager.PhotoManager.Compress(photos, backupPath, OnCompressCompleted, null);
            // Progress is hooked on the returned task, after Compress has started it.
            curTask.ProgressChanged += new ProgressChangedEventHandler(this.curTask_ProgressChanged);
        }

        /// <summary>
        /// 压缩进度的回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void curTask_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shared by the compress task and the export/delete task; the active page decides
            // which bar receives the percentage.
            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                if (this.mainWizardControl.ActivePage == this.exportAndDeletePage)
                {
                    this.progressBarExportDelete.Value = e.ProgressPercentage;
                }
                else
                {
                    progressBarCompress.Value = e.ProgressPercentage;
                }
            }));
        }

        /// <summary>
        /// 压缩完一张图片后，计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cleanContent"></param>
        void compress_ChangeHandle(object sender, CleanContentChangedEventArgs cleanContent)
        {
            // Counts each photo reported as compressed and updates the title. Reports without a
            // photoItem are ignored.
            if (cleanContent.photoItem != null)
            {
                compressedPhotoIndex++;
                compressedPhotoSize += cleanContent.photoItem.Size;
                // The title reads compressedPhotoIndex out of realCompressingCount, for example 7
                // of 10.
                this.lbCompressTitle.Text = string.Format(MainConstant.CompressingStatusStr, compressedPhotoIndex, realCompressingCount);
            }
        }

        /// <summary>
        /// 图片压缩完成 2013-1-30
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompressCompleted(object sender, ZALRELIN.Device.SyncCompletedEventArgs e)
        {
            // The rating is set from the task result before the UI work is queued.
            RatingConfig.GetInstance().Result = 
                (e.Result == SyncResult.Success) ? OperateResult.Success : OperateResult.Fail;

            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                Trace.WriteLine(string.Format("<SE_Compress> CompressComplete: Result:{0}---CompressSize:{1}----CompressCount:{2}"
                    , e.Result, compressedPhotoSize, compressedPhotoIndex));

                try
                {
                    // curTask is cleared so the Stop handler no longer finds a task.
                    this.curTask = null;
                    string gaResult = "Success";

                    //压缩后改变压缩图片进度状态
                    this.lbCompressWarn.Visible = this.progressBarCompress.Visible = this.btnCompressStop.Visible = false;

                    // A positive compressedPhotoSize means at least one reported photo had a size,
                    // so the run counts as at least partly done.
                    if (compressedPhotoSize > 0)
                    {
                        this.btnCompressBack.Visible = this.lkCompressResult.Visible = true;
                        this.lkWhyCompressFailed.Visible = false;
                        string compressSize = CommonNewUtil.GetFileSizeStr(compressedPhotoSize);

                        // All selected photos reported means full success. Otherwise the partial
                        // text shows both counts; for example, 10 selected and 7 reported shows 7
                        // done and 3 not done.
                        if (compressedPhotoIndex == realCompressingCount)
                        {
                            lbCompressTitle.Text = MainConstant.CompressSuccessTitle;
                            this.lkCompressResult.Text = string.Format(MainConstant.CompressSuccessStr,
                                GetPhotoCountStr(compressedPhotoIndex, true), compressSize);
                        }
                        else
                        {
                            lbCompressTitle.Text = string.Format(MainConstant.CompressCompleteTitle, compressSize);
                            this.lkCompressResult.Text = string.Format(MainConstant.CompressCompleteStr,
                                GetPhotoCountStr(compressedPhotoIndex, true),
                                GetPhotoCountStr(realCompressingCount - compressedPhotoIndex, true));
                        }

                        // Try Again appears only after a partial run.
                        this.btnCompressRetry.Visible = (compressedPhotoIndex != realCompressingCount);
                        // The completed count is sent as a range bucket from GetGAPhotoLabel.
                        GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoCompressCount", GetGAPhotoLabel(compressedPhotoIndex));
                    }
                    else
                    {
                        // Nothing was compressed, so Back and Try Again are shown and the summary
                        // is hidden.
                        this.btnCompressBack.Visible = this.btnCompressRetry.Visible = true;
                        this.lkCompressResult.Visible = false;

                        // A cancelled run shows the stop title; any other result shows the failure
                        // title and the FAQ link.
                        if (e.Result == ZALRELIN.Device.SyncResult.Cancelled)
                        {
                            gaResult = "Cancel";
                            this.lkWhyCompressFailed.Visible = false;
                            lbCompressTitle.Text = MainConstant.UserStopCompressStr;
                        }
                        else
                        {
                            gaResult = "Fail";
                            this.lkWhyCompressFailed.Visible = true;
                            lbCompressTitle.Text = MainConstant.CompressFailedTitleStr;
                        }
                    }

                    GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoCompressState", gaResult);
                }
                catch (Exception ex)
                {
                    // Errors go to Loger with the exception attached.
                    Loger.Error("<SE_Compress> CompressComplete Error: " + ex.Message, ex);
                }
            }));
        }

        /// <summary>
        /// 获取GA统计
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        private string GetGAPhotoLabel(int count)
        {
            // Buckets a count for tracking, with inclusive upper bounds: 100 gives "0~100", 101
            // gives "100~200" and 2001 gives "2000+". Only exactly 0 gives "0"; negative values
            // fall into "0~100".
            if (count == 0)
            {
                return "0";
            }
            else if (count <= 100)
            {
                return "0~100";
            }
            else if (count <= 200)
            {
                return "100~200";
            }
            else if (count <= 500)
            {
                return "200~500";
            }
            if (count <= 1000)
            {
                return "500~1000";
            }
            else if (count <= 2000)
            {
                return "1000~2000";
            }
            else
            {
                return "2000+";
            }
        }

        /// <summary>
        /// 获取图片数量
        /// </summary>
        /// <param name="photoCount"></param>
        /// <param name="needColor"></param>
        /// <returns></returns>
        public static string GetPhotoCountStr(int photoCount, bool needColor)
        {
            // Counts above one use the plural formats; 0, 1 and negative values use the singular
            // ones. needColor picks the coloured variant used in result text.
            if (photoCount > 1)
            {
                if (needColor)
                {
                    return string.Format(MainConstant.ManyColorPhotosStr, photoCount);
                }
                else
                {
                    return string.Format(MainConstant.ManyPhotosStr, photoCount);
                }
            }
            else
            {
                if (needColor)
                {
                    return string.Format(MainConstant.SingleColorPhotoStr, photoCount);
                }
                else
                {
                    return string.Format(MainConstant.SinglePhotoStr, photoCount);
                }
            }
        }
        /// <summary>
        /// 取消压缩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressTimeControlCompress_ButtonClick(object sender, EventArgs e)
        {
            // Any answer other than OK leaves compression running.
            if (MsgBox.Show(this, MainConstant.CancelWipeConfirmStr, MsgBoxType.btnYesNo, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // Cancels only when a task exists, the device is online and the compress page is
            // showing. The outcome then arrives through OnCompressCompleted.
            if (this.curTask != null && MainForm.CurrentDevice != null && MainForm.CurrentDevice.Connection.IsOnline
               && this.mainWizardControl.ActivePage == this.compressingPage)
            {
                Trace.WriteLine("<SE_PhotoCompress>: Compress Cancel");
                this.curTask.Cancel();

                // Stop is disabled so the same task is not cancelled twice.
                this.btnCompressStop.Enabled = false;
            }
        }

        /// <summary>
        /// 压缩失败的FAQ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkCompressFailFAQ_LinkClicked(object sender, WUL.Ctrls.GLinkLabelLinkClickedEventArgs e)
        {
            // Both compress failure links in the designer lead here.
            CommonNewUtil.OpenURL(UrlType.CompressFailed, true);
        }
        #endregion

        #region 导出删除

        /// <summary>
        /// 判断磁盘空间是否充足
        /// </summary>
        /// <returns></returns>
        bool JudgeDiskIsOK(ref string backupPath)
        {
            // Uses the backup folder setting in compress mode and the export folder setting
            // otherwise, then checks free space against checkedPhotoSize.
            if (this.isCompress)
            {
                backupPath = UserDataConfig.DataCollectConfig.DefaultSection.PhotoBackupPath;
            }
            else
            {
                backupPath = UserDataConfig.DataCollectConfig.DefaultSection.PhotoExportPath;
            }

            Trace.WriteLine("<SE_Export> backupPath: " + backupPath);
            if (!CommonNewUtil.CheckExportDiskSpace(backupPath, checkedPhotoSize))
            {
                // When space is short, Yes opens ExportPathForm to choose another place. No, or
                // cancelling that form, returns false.
                if (MsgBox.Show(this, MainConstant.DiskSpaceNoEnoughStr, MsgBoxType.btnYesNo, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    using (ExportPathForm frm = new ExportPathForm(checkedPhotoSize, false))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }

            // The setting is read again, so the returned path reflects the configuration after any
            // ExportPathForm dialog.
            if (this.isCompress)
            {
                backupPath = UserDataConfig.DataCollectConfig.DefaultSection.PhotoBackupPath;
            }
            else
            {
                backupPath = UserDataConfig.DataCollectConfig.DefaultSection.PhotoExportPath;
            }
            return true;
        }

        /// <summary>
        /// 导入和删除图片
        /// </summary>
        /// <param name="isExport"></param>
        /// <param name="isDelete"></param>
        private void StartDeleteAndExportPhotos(bool isExport, bool isDelete)
        {
            // Entered from the Start button, which exports and deletes if the checkbox is ticked,
            // and from the Delete button, which deletes only.
            Trace.WriteLine("<SE_Export> Ready for Compressing...");

            //检测授权
            if (!WafUtils.CheckPurchaseStatus(WAFBuyFromKind.PhotoExport, true, MainForm.CurrentDevice.Connection.DeviceInfo.PSN))
            {
                // A failed purchase check stops here before the mode flags change.
                return;
            }

            if (WAF.LogonMember != null)
            {
                GATracker.Instance.TrackEvent("user_genuine_behavior"
                    , WafUtils.IOSEraserPackageName
                    , string.IsNullOrEmpty(WAF.LogonMember.Email) ? WAF.LogonMember.Email
                    : WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at")
                    , null);
            }

            // The rating result starts at Fail and is changed by OnExportOrDeleteAllCompleted.
            RatingConfig.GetInstance().Result = OperateResult.Fail;

            // Both flags are read later by the progress handler, the completion handlers,
            // ContinueWipe and btnBackHome_Click.
            needExport = isExport;
            needDelete = isDelete;

            //如果导出 选择路径 检查路径
            if (needExport)
            {
                // An export always asks for a destination through ExportPathForm, sized by the
                // selection; cancelling stops before any page change.
                using (ExportPathForm frm = new ExportPathForm(checkedPhotoSize, true))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // The list is replaced only for runs that export. A delete-only run keeps the list
                // filled by the earlier export-only run and needs it to exist.
                exportSuccessList = new List<IPhoto>();
                GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_StartPhotoExport");
            }

            // The field takes the export path; it is extended below and later opened by
            // btnOpenFolder_Click.
            backupPath = UserDataConfig.DataCollectConfig.DefaultSection.PhotoExportPath;

            //设置进度
            compressedPhotoIndex = 0;
            compressedPhotoSize = 0;
            exportOrDeleteSuccessCount = 0;

            Trace.WriteLine("<SE_Export> Start Compress...");

            //Export
            string progressTitle = string.Empty;
            // Title denominators: export and delete counts against allCheckedPhotos, delete alone
            // against exportSuccessList, and export alone against allCheckedPhotos. All titles
            // start at 0.
            if (needDelete)
            {
                List<IPhoto> totalToDeletePhotos = isExport ? allCheckedPhotos : exportSuccessList;
                progressTitle = string.Format(MainConstant.DeletingStatusStr, compressedPhotoIndex, totalToDeletePhotos.Count);
            }
            else
            {
                progressTitle = string.Format(MainConstant.ExportingStatusStr, compressedPhotoIndex, allCheckedPhotos.Count);
            }

            this.lbExportOrDeleteTitle.Text = progressTitle;
            this.progressBarExportDelete.Value = 0;
            this.lbEDPath.Text = string.Empty;

            // Progress widgets are shown and every result widget is hidden before the page
            // switches.
            btnExportDeleteStop.Visible = this.progressBarExportDelete.Visible = this.lbEDPath.Visible = btnExportDeleteStop.Enabled = true;
            this.lkExportDeleteResult.Visible = this.btnExportDeleteBack.Visible =
                this.btnExportDeleteRetry.Visible = this.btnExportOpenFolder.Visible = btnDeleteSuccess.Visible = false;
            this.mainWizardControl.ActivePage = this.exportAndDeletePage;

            //创建文件夹
            backupPath = Path.Combine(Path.Combine(backupPath, DateTime.Now.ToString("MM-dd-yyyy")),
                MainForm.CurrentDevice.Connection.DeviceInfo.PSN);
            // The folder is the export path, then a per-day subfolder, then the device PSN; it is
            // created when missing.
            if (!Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }

            //把所有选中的图片放进去
            CheckedPhotoList photos = new CheckedPhotoList(allCheckedPhotos);
            // The delete flag is read from needDelete, not from the checkbox; the Delete button
            // passes isDelete true without changing the checkbox.
            curTask = this.manager.PhotoManager.Export(photos, backupPath, needDelete, this.OnExportOrDeleteAllCompleted, null);

            //Events
            this.RemoveEvents();
            // The counter is attached after Export has started; RemoveEvents ensures it is the
            // only ChangeHandle counter.
            this.manager.ChangeHandle += new CleanItemChangedHandler(this.exportDelete_ChangeHandle);
            curTask.ProgressChanged += new ProgressChangedEventHandler(this.curTask_ProgressChanged);
        }

        /// <summary>
        /// RemoveEvents
        /// </summary>
        private void RemoveEvents()
        {
            // Detaches all three counters so that the single handler each run attaches next is the
            // only one, and no report is counted twice.
            manager.ChangeHandle -= new CleanItemChangedHandler(exportDelete_ChangeHandle);
            manager.ChangeHandle -= new CleanItemChangedHandler(compress_ChangeHandle);
            manager.ChangeHandle -= new CleanItemChangedHandler(manager_ChangeHandle);
        }

        /// <summary>
        /// 导出完一张图片后，计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cleanContent"></param>
        void exportDelete_ChangeHandle(object sender, CleanContentChangedEventArgs cleanContent)
        {
            // Counts each exported or deleted photo, shows its path and updates the title. Reports
            // without a photoItem are ignored.
            if (cleanContent.photoItem != null)
            {
                IPhoto photo = cleanContent.photoItem;
                compressedPhotoIndex++;

                this.lbEDPath.Text = photo.Path;
                compressedPhotoSize += photo.Size;
                exportOrDeleteSuccessCount++;

                // Only export-only runs record into exportSuccessList, which a later Delete run
                // uses as its total.
                if (!needDelete)
                {
                    exportSuccessList.Add(photo);
                }
                // The denominator is allCheckedPhotos when exporting and exportSuccessList
                // otherwise. For example, 12 reports out of 50 selected shows 12 of 50.
                this.lbExportOrDeleteTitle.Text = string.Format(needDelete ? MainConstant.DeletingStatusStr : MainConstant.ExportingStatusStr,
                    compressedPhotoIndex, needExport ? allCheckedPhotos.Count : exportSuccessList.Count);
            }
        }

        /// <summary>
        /// 已经重启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStartRebooting(object sender, EventArgs e)
        {
            this.isStartRebooting = true;
        }

        /// <summary>
        /// 跳转到扫描进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes only, working through StartDeleteAndExportPhotos with isExport false.
            Trace.WriteLine("<SE_Export> btnDelete_Click...");
            this.StartDeleteAndExportPhotos(false, true);
        }

        /// <summary>操作完成后的回调方法</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExportOrDeleteAllCompleted(object sender, ZALRELIN.Device.SyncCompletedEventArgs e)
        {
            // The rating is set from the task result before the UI work is queued.
            RatingConfig.GetInstance().Result =
                (e.Result == SyncResult.Success) ? OperateResult.Success : OperateResult.Fail;

            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                // curTask is cleared before the result is shown, so Stop finds no task.
                this.curTask = null;
                try
                {
                    Trace.WriteLine(string.Format("<SE_Export> checkedCount: {0}, SuccessCount:{1}, result:{2}, NeedDelete:{3}, NeedExport: {4}"
                        , allCheckedPhotos.Count, exportOrDeleteSuccessCount, e.Result, needDelete, needExport));

                    // A positive size means at least one photo was reported; zero goes to the
                    // failure view.
                    if (compressedPhotoSize > 0)
                    {
                        //修改导出删除进度的结果状态
                        if (!needDelete)
                        {
                            // The export title shows full success only when every selected photo
                            // was reported.
                            this.lbExportOrDeleteTitle.Text = exportOrDeleteSuccessCount == allCheckedPhotos.Count
                                ? MainConstant.ExportPhotoSuccessTitleStr : MainConstant.ExportPhotoCompleteTitleStr;

                            // Failures are counted against the selection, for example 50 − 47 = 3.
                            string succStr = GetPhotoCountStr(exportOrDeleteSuccessCount, false);
                            // The failure count is measured against the selected photos only.
                            string failStr = GetPhotoCountStr(allCheckedPhotos.Count - exportOrDeleteSuccessCount, false);

                            StringBuilder sb = new StringBuilder();
                            // The result text is three numbered paragraphs separated by blank
                            // lines.
                            sb.Append("1. ");
                            sb.Append(string.Format(MainConstant.ExportFinishDetailStr, succStr, failStr));

                            sb.Append("\n\n");
                            sb.Append(MainConstant.ExportFinishDetailStr2);

                            sb.Append("\n\n");
                            sb.Append(MainConstant.ExportFinishDetailStr3);

                            this.lkExportDeleteResult.Text = sb.ToString();
                            this.lkExportDeleteResult.LinkArea = new LinkArea(0, 0);

                            // The progress widgets are hidden and the summary and Back are shown.
                            this.progressBarExportDelete.Visible = this.lbEDPath.Visible = this.btnExportDeleteStop.Enabled = this.btnExportDeleteStop.Visible =
                                this.btnExportDeleteRetry.Visible = this.btnDeleteSuccess.Visible = false;
                            this.lkExportDeleteResult.Visible = this.btnExportDeleteBack.Visible = true;


                            GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoExportCount", GetGAPhotoLabel(exportOrDeleteSuccessCount));
                            GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoExportState", "Success");

                            // The export folder is opened automatically once the result is shown.
                            this.btnOpenFolder_Click(this, EventArgs.Empty);
                        }
                        else
                        {
                            //删除成功,等待重启
                            if (e.Result == ZALRELIN.Device.SyncResult.Success)
                            {
                                // After a successful delete the owner's listener is switched on
                                // and the page waits for the device to disconnect.
                                this.owner.Listener.ChangeListenerState(true);
                                // Removing before adding keeps a single subscription even if this
                                // path runs again.
                                MainForm.CurrentDevice.Connection.DisConnected -= new EventHandler(this.device_DisConnected);
                                MainForm.CurrentDevice.Connection.DisConnected += new EventHandler(this.device_DisConnected);

                                Trace.WriteLine("<SE_Delete> Delete photos Success, wait reboot...");
                                this.btnExportDeleteStop.Enabled = false;
                                // Stop is disabled and the reboot tips replace the title and path
                                // lines.
                                this.lbExportOrDeleteTitle.Text = MainConstant.DevRebootingTip;
                                this.lbEDPath.Text = MainConstant.DevNoDisconnectTip;
                                this.btnOpenFolder_Click(this, EventArgs.Empty);
                            }
                            else
                            {
                                // The delete task reported something other than Success, so the
                                // delete failure view is shown.
                                this.ShowExportDeleteFailedResult(true);
                            }
                        }
                    }
                    else
                    {
                        // Nothing was reported, so the failure view matches the mode of this run.
                        this.ShowExportDeleteFailedResult(needDelete);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are traced with their stack and swallowed.
                    Trace.WriteLine("<SE_Export> OnExportOrDeleteAllCompleted Error: " + ex.Message);
                    Trace.WriteLine(ex.StackTrace);
                }
            }));
        }

        /// <summary>
        /// 显示导出或删除失败的结果
        /// </summary>
        /// <param name="needDelete"></param>
        private void ShowExportDeleteFailedResult(bool needDelete)
        {
            // Shows the failure layout for the mode. Only export failures are sent to tracking.
            if (needDelete)
            {
                this.lbExportOrDeleteTitle.Text = MainConstant.DeletePhotoFailedTitleStr;
            }
            else
            {
                this.lbExportOrDeleteTitle.Text = MainConstant.ExportPhotoFailedTitleStr;
                GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoExportState", "Fail");
            }

            this.lbEDPath.Text = MainConstant.RestartAndRetryTip;

            this.progressBarExportDelete.Visible = this.btnDeleteSuccess.Visible = this.btnExportDeleteStop.Enabled =
                this.btnExportDeleteStop.Visible = this.lkExportDeleteResult.Visible = this.btnExportOpenFolder.Visible = false;
            // Try Again is wired to btnStartDelete_Click, which reloads the camera folder from
            // scratch.
            this.btnExportDeleteBack.Visible = this.btnExportDeleteRetry.Visible = this.lbEDPath.Visible = true;
        }

        /// <summary>
        /// 进度条完成后，点击确定时，如果之前检测到设备已经拔出，就不需要在显示"正在重启页面"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void device_DisConnected(object sender, EventArgs e)
        {
            // The handler unsubscribes itself first, so each subscription made after a delete
            // fires once.
            MainForm.CurrentDevice.Connection.DisConnected -= new EventHandler(this.device_DisConnected);
            this.SafeBeginInvoke(new MethodInvoker(delegate()
            {
                MsgBox.Show(this, ML.GetText("DR_PhotoDelete_Reboot", "图片删除完成，正在重启生效中，点击OK返回"),
                      MsgBoxType.btnOnly, MessageBoxIcon.Information);

                // After the message, btnBackHome_Click leaves or navigates as the device's online
                // state dictates.
                this.btnBackHome_Click(this, EventArgs.Empty);
            }));
        }

        /// <summary>
        /// 在manager下发ExportFail和DeleteFail时，提示"释放的空间"
        /// </summary>
        public void ContinueWipe()
        {
            // Public entry that shows the final delete result view, posted to the UI. Errors
            // raised while posting are traced and swallowed.
            try
            {
                Trace.WriteLine("<SE_Export>: device continueWipe");
                this.SafeBeginInvoke(new MethodInvoker(delegate()
                {
                    this.btnExportOpenFolder.Visible = false;
                    this.progressBarExportDelete.Visible = this.lbEDPath.Visible = false;
                    btnExportDeleteStop.Visible = false;
                    this.btnExportDeleteRetry.Visible = false;
                    this.btnDeleteSuccess.Visible = this.lkExportDeleteResult.Visible = this.btnExportDeleteBack.Visible = true;

                    // Success compares the reported count with the selection. A delete-only run
                    // compares it with exportSuccessList instead.
                    bool isSucc = allCheckedPhotos.Count == exportOrDeleteSuccessCount;
                    if (!needExport)
                    {
                        isSucc = exportSuccessList.Count == exportOrDeleteSuccessCount;
                    }
                    else
                    {
                        // When the run also exported, the export count and state are tracked here.
                        GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoExportCount", GetGAPhotoLabel(exportOrDeleteSuccessCount));
                        GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_PhotoExportState", "Success");
                    }

                    lbExportOrDeleteTitle.Text = isSucc ? MainConstant.DeletePhotoSuccessTitleStr
                        : MainConstant.DeletePhotoCompleteTitleStr;

                    //界面要求显示“已释放XXXX空间”，这里单独取出尺寸和单位
                    string deleteCountStr = GetPhotoCountStr(this.exportOrDeleteSuccessCount, false);
                    string souceFileSize = string.Empty;
                    string sourceFileUnit = string.Empty;
                    // The freed size is split into a number and a unit so the tip can format them
                    // separately.
                    CommonNewUtil.GetFileSizeStr(this.compressedPhotoSize, false, false, ref souceFileSize, ref sourceFileUnit);

                    this.lkExportDeleteResult.Text = string.Format(MainConstant.ReleasedSpaceTip, deleteCountStr
                        , souceFileSize, sourceFileUnit);
                }));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("<SE_Export> ContinueWipe Error: " + ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// 点击停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressTimeControlExport_ButtonClick(object sender, EventArgs e)
        {
            // Any answer other than OK leaves the task running.
            if (MsgBox.Show(this, MainConstant.CancelWipeConfirmStr, MsgBoxType.btnYesNo, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // Cancels only when a task exists, the device is online and the export page is
            // showing.
            if (this.curTask != null && MainForm.CurrentDevice.Connection.IsOnline
               && this.mainWizardControl.ActivePage == this.exportAndDeletePage)
            {
                Trace.WriteLine("<SE_Export>: Compress Cancel");
                this.curTask.Cancel();

                // Stop is disabled so the same task is not cancelled twice.
                this.btnExportDeleteStop.Enabled = false;
            }
        }

        /// <summary>
        /// 点击返回时触发
        /// </summary>
        public event EventHandler BackBtnClick;
        #endregion

        #region 打开路径
        
        /// <summary>
        /// 鼠标进入图片区域
        /// </summary>
        /// <param name="e"></param>
        private void pnlPhotoControlList_MouseEnter(object sender, System.EventArgs e)
        {
            // Scroll bars are shown only while the pointer is over the list; OnLoad and MouseLeave
            // hide them.
            this.pnlPhotoControlList.ScrollBars = WUL.Ctrls.GScrollBars.Both; 
        }

        /// <summary>
        /// 离开区域
        /// </summary>
        /// <param name="e"></param>
        private void pnlPhotoControlList_MouseLeave(object sender, EventArgs e)
        {
            this.pnlPhotoControlList.ScrollBars = WUL.Ctrls.GScrollBars.None;
        }

        /// <summary>
        /// 打开保存文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs on a worker thread so the existence check and the Explorer launch do not
                // block the UI. The path is read when the work item runs, not when it is queued.
                // A failure to open it is ignored there, as the worker thread has no catch above it.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    if (!string.IsNullOrEmpty(backupPath))
                    {
                        // The field is copied once, so the existence check and Process.Start use
                        // the same value.
                        string path = backupPath;
                        if (File.Exists(path) || Directory.Exists(path))
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(path);
                            }
                            catch
                            { }
                        }
                    }
                });
            }
            catch
            { }
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放所有资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, then each group control explicitly, then clears the
            // panel. Errors in the group cleanup are swallowed so base.Dispose still runs last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                for (int i = 0; i < this.pnlPhotoControlList.GControls.Count; i++)
                {
                    PhotoListSubControl curSubListControl = this.pnlPhotoControlList.GControls[i] as PhotoListSubControl;
                    if (curSubListControl != null)
                    {
                        // Each group is disposed before the panel is cleared.
                        curSubListControl.Dispose();
                    }
                }

                this.pnlPhotoControlList.GControls.Clear();
            }
            catch
            { }

            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
