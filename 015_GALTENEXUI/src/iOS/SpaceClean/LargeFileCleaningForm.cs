/*
 * Shows progress while the space-clean manager deletes a given list of large files, then closes
 * itself. OnShown wraps the files in a LargeFileCheckedList, starts CleanLargeFiles, and
 * subscribes to the task's progress and to the manager's change events. Each change event steps a
 * per-file counter, and file results are passed on through OnItemCleanCompleted. The completion
 * callback records the rating result, steps the counter once more and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using ZALRELIN.Device;
using Syromex.DrFone.Common.MsgBox;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI;
using GALTENEX.UI.Utils;
using System.Collections.Generic;
using DrFone.OnlineRating;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public partial class LargeFileCleaningForm : GHostForm
    {
        List<ICleanFile>  fileList = null;
        IAsyncTask        task = null;
        ISpaceCleanManager   manager = null;
        /// <summary>
        /// Counts progress steps, not confirmed deletions: OnProgress raises it once when the form
        /// is shown, once per manager change and once at completion.
        /// </summary>
        int               deletingCount = 0;

        public event CleanItemChangedHandler OnItemCleanCompleted;

        public LargeFileCleaningForm(ISpaceCleanManager manager, List<ICleanFile> fileList)
        {
            InitializeComponent();
            this.fileList = fileList;
            this.manager = manager;
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            lbDeleting.Text = ML.GetText("DR_DeletingLargeFile_Tip", "Deleting, Please wait...");
            this.btnExportCancel.Text = MainConstant.CancelBtnStr;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnProgress();

            LargeFileCheckedList checkedList = new LargeFileCheckedList(fileList);
            task = manager.LargeFileManager.CleanLargeFiles(checkedList, new SyncCompletedHandler(OnCompleted), null);
            task.ProgressChanged += task_ProgressChanged;
            manager.ChangeHandle += manager_ChangeHandle;
        }

        private void manager_ChangeHandle(object sender, CleanContentChangedEventArgs cleanContent)
        {
            SafeBeginInvoke(new MethodInvoker(delegate ()
            {
                OnProgress();
                if (cleanContent.CleanItem != null && cleanContent.Kind == CleanKind.File)
                {
                    // clean completed
                    CleanItemChangedHandler handler = OnItemCleanCompleted;
                    if (handler != null)
                    {
                        handler(this, new CleanContentChangedEventArgs(cleanContent.CleanItem, CleanKind.File));
                    }
                }
            }));
        }

        /// <summary>
        /// Turns the step count into a percent, held at 100 once it reaches the file count. With 4
        /// files, the first call gives 1*100/4 = 25, and a fourth or later call gives 100. An empty
        /// list gives 100 at once, so no division by zero occurs.
        /// </summary>
        void OnProgress()
        {
            this.deletingCount++;
            if (this.deletingCount >= fileList.Count)
            {
                this.progressBarValue.Value = 100;
            }
            else
            {
                this.progressBarValue.Value = (deletingCount * 100) / fileList.Count;
            }
        }

        /// <summary>
        /// Task progress writes its percent straight to the bar, so this handler and the step
        /// counter both set the same bar.
        /// </summary>
        void task_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.SafeBeginInvoke(new MethodInvoker(delegate ()
            {
                this.progressBarValue.Value = e.ProgressPercentage;
            }));
        }

        private void OnCompleted(object sendre, SyncCompletedEventArgs args)
        {
            RatingConfig.GetInstance().Result = (args.Result == SyncResult.Yes) ? OperateResult.Succeed : OperateResult.Fail;
            SafeBeginInvoke(new MethodInvoker(delegate ()
            {
                OnProgress();
                // This runs on the UI thread, so the 100 ms sleep holds the form for a moment
                // after the last progress update and before Close.
                Thread.Sleep(100);
                Close();
            }));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show(this, MainConstant.UserAbortQeustionStr, MsgBoxType.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (task != null)
                {
                    task.Cancel();
                }
            }
        }
    }
}
