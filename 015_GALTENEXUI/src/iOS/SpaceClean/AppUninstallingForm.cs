/*
 * Shows a progress dialog while the checked apps are uninstalled one after another. When the form
 * is shown, a thread-pool worker calls Delete and then Save on each app, waits on the returned
 * task, and closes the form on the UI thread once the loop ends. Per-app results come back through
 * OnItemUninstalled, which counts successes and raises OnItemCleanCompleted. Task progress is
 * mapped onto one overall bar, and Cancel sets a flag that the worker checks before each app.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using ZALRELIN.Device;
using Syromex.DrFone.Common.MsgBox;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI;
using GALTENEX.UI.Utils;
using DrFone.OnlineRating;
using Syromex.DrFone.Common.GATracker;

namespace GALTENEX.UI.iOS.SpaceClean
{
    public partial class AppUninstallingForm : GHostForm
    {
        AppUninstallListItem[] checkedArr = null;
        IAsyncTask        task = null;
        int               uninstalledCount = 0;
        bool              isCancel = false;
        
        public event CleanItemChangedHandler  OnItemCleanCompleted;

        public AppUninstallingForm(List<AppUninstallListItem> checkedList)
        {
            InitializeComponent();
            checkedArr = checkedList.ToArray();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            lbUninstalling.Text = ML.GetText("DR_UninstallingApp_Tip", "Uninstalling, Please wait...");
            this.btnExportCancel.Text = MainConstant.CancelBtnStr;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The loop runs off the UI thread because WaitDone blocks until each uninstall
            // finishes.
            ThreadPool.QueueUserWorkItem(new WaitCallback((obj) =>
            {
                uninstalledCount = 0;
                foreach (AppUninstallListItem app in checkedArr)
                {
                    if (isCancel)
                    {
                        break;
                    }
                    app.App.Delete();
                    // The previous app's task is unhooked before the next one starts, so only the
                    // current task drives the bar; the list item is passed as user state and comes
                    // back in the completion args.
                    if (task != null)
                    {
                        task.ProgressChanged -= task_ProgressChanged;
                        task = null;
                    }
                    task = app.App.Save(new SyncItemCompletedHandler(OnItemUninstalled), app);
                    task.ProgressChanged += task_ProgressChanged;
                    task.WaitDone();
                }
                
                this.SafeBeginInvoke(new MethodInvoker(delegate
                {
                    this.Close();
                }));
            }));
        }
        
        /// <summary>
        /// Each completion overwrites the rating result, so the last app's outcome is the one that
        /// remains. Only successful results are counted and reported, on the UI thread.
        /// </summary>
        private void OnItemUninstalled(object sender, SyncItemCompletedEventArgs args)
        {
            // Online Rating
            RatingConfig.GetInstance().Result = args.Result == SyncResult.Yes ? OperateResult.Succeed : OperateResult.Fail;

            // GA ...
            GATracker.Instance.WSTrackEvent("Erase_Applications_Process", "uninstall_Completed",
                new Dictionary<string, string>() { {"Result", (args.Result == SyncResult.Yes)? "Success" : "Fail"},{"Time", args.ElapsedTime.ToString() + "s" } });
            this.SafeBeginInvoke(new MethodInvoker(delegate
            {
                if (args.Result == SyncResult.Yes)
                {
                    AppUninstallListItem item = args.UserState as AppUninstallListItem;
                    if (item != null)
                    {
                        CleanItemChangedHandler handler = OnItemCleanCompleted;
                        if (handler != null)
                        {
                            handler(this, new CleanContentChangedEventArgs(item.App, CleanKind.App));
                        }
                    }
                    ++uninstalledCount;
                }
            }));
        }

        void task_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.SafeBeginInvoke(new MethodInvoker(delegate ()
            {
                // The overall percent is the finished apps plus the share of the current app, in
                // integer math: with 4 apps, 1 done and the current one at 50%, 100*1/4 + 50/4 =
                // 25 + 12 = 37.
                this.progressBarValue.Value = ((100 * uninstalledCount) / checkedArr.Length) + ((e.ProgressPercentage) / checkedArr.Length);
            }));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show(this, MainConstant.UserAbortQeustionStr, MsgBoxType.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Cancelling stops the current task, and the loop exits before the next app; the
                // form still closes through the worker.
                isCancel = true;
                if (task != null)
                {
                    task.Cancel();
                }
            }
        }
    }
}
