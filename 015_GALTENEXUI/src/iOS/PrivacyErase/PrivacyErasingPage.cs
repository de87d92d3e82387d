/*
 * Runs a privacy-erase wizard. A confirm page collects the wipe level, then the wiping page runs
 * one row per checked data category, followed by an optional fill-data row and a restore row. Rows
 * run one at a time: DoStepErase advances erasingItemIndex and starts an async task through the
 * wipe manager. The task's completion callback moves back to the UI thread and calls DoStepErase
 * again. Categories that erase successfully are OR-ed into successfullCategories, which the
 * restore step receives. The Stop button, a device disconnect or application exit set flags that
 * the chain checks before each step, and InitCompletePage applies the final state once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using ZALRELIN.Device;
using ZALRELIN.Common;
using WUL.Ctrls;
using GALTENEX.UI.Configs;
using GALTENEX.UI.iOS;
using GALTENEX.UI.iOS.My;
using GALTENEX.UI.iOSErase;
using GALTENEX.UI.MessageBoxes;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using WUL.Localization;
using DrFone.OnlineRating;
using GALTENEX.UI.Controls;
namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// 隐私数据擦除，Step页
    /// </summary>
    [ToolboxItem(false)]
    public partial class PrivacyErasingPage : GUserControl
    {
        /// <summary>
        /// Takes the wipe manager and the checked category info from the showing-page object, and
        /// keeps that object so its backup-finished flag can be polled while erasing.
        /// </summary>
        public PrivacyErasingPage(IIOSMainEraser owner, IShowingPageInfo showingPage)
        {
            InitializeComponent();
            this.owner = owner;
            this.manager = showingPage.Manager;
            this.checkedInfo = showingPage.CheckedDataInfo;
            this.showingPage = showingPage;
        }

        #region 数据成员
        /// <summary>
        /// Replaced by the confirm page's selection when the user presses Next, before wiping
        /// starts.
        /// </summary>
        private WipeLevel curLevel = WipeLevel.Low;

        /// <summary>
        /// Set by the Stop button or by application exit during the fill step; DoStepErase, the
        /// backup-wait thread and both completion callbacks check it to end the run as cancelled.
        /// </summary>
        private bool isUserCancel;

        private EraseConfirmPage confirmPage;
        private ProgressUpdater progressHelper;
        /// <summary>
        /// Makes InitCompletePage apply the finished state once, even when the cancel check and a
        /// completion callback both reach it.
        /// </summary>
        private bool isCompleted;
        private IWipeManager manager;
        private IEraserTask eraseTask;
        private IIOSMainEraser owner;
        /// <summary>
        /// Holds the fill-data task and then the restore task; the restore step detaches the fill
        /// task's handlers before replacing it, and OnRestoreCompleted clears it.
        /// </summary>
        private IAsyncTask fillOrRestoreTask;
        private PrivacyEraseStepListItem currentStepItem;
        /// <summary>
        /// Bit flags of categories whose erase ended in Success; while it is still NONE, reaching
        /// the fill or restore row ends the run as Failed.
        /// </summary>
        private PrivateCategory successfullCategories;
        /// <summary>
        /// Position in the step list of the row being run; reset to -1 so the first increment in
        /// DoStepErase lands on row 0.
        /// </summary>
        private int erasingItemIndex;
        private PrivacyDataCheckedInfo checkedInfo;
        private IShowingPageInfo showingPage;
        #endregion

        /// <summary>
        /// Raised by OnWipeCompleted so the host can leave this page, from either the confirm
        /// page's back button or the wiping page's back button.
        /// </summary>
        public event EventHandler BackClick;

        #region 校对UI和逻辑
        /// <summary>
        /// 加载时，校对UI和逻辑
        /// </summary>
        /// <param name="e"></param>

        protected override void OnLoad(EventArgs e)
        {
            // Builds the confirm page at runtime, wires its Next and Back buttons, and shows it
            // first; the wiping page is filled in now but stays hidden until Next.
            base.OnLoad(e);

            confirmPage = new EraseConfirmPage(FunctionType.PrivacyWipe);
            this.ConfirmPage.GControls.Add(confirmPage);
            confirmPage.NextBtnClick += confirmPage_NextBtnClick;
            confirmPage.BackBtnClick += btnBack_Click;
            confirmPage.Location = new Point(0, 0);
            // The designer makes WipingPage active, so switching here keeps IsDoErasing false
            // until the user confirms.
            this.wizardControlErase.ActivePage = this.ConfirmPage;

            InitWipingPage();
            btnWipeStop.Text = MainConstant.INFOStop;
            lbWipeWarning.Text = MainConstant.DoNotDiconnectDeviceTip;
            lkWhyEraseFailed.Text = MainConstant.WhyEraseFailedStr;
        }

        void confirmPage_NextBtnClick(object sender, EventArgs e)
        {
            // The level is copied before switching pages, then the step chain starts straight
            // away.
            this.curLevel = confirmPage.SelectedLevel;
            this.wizardControlErase.ActivePage = this.WipingPage;
            Trace.WriteLine("<SE_Wiping>ShowPage: wipingPage");
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_PrivateiOSProcess", "StartErase");
            this.StartWipe();
        }

        private void InitWipingPage()
        {
            // Rebuilds the list so it holds one row per checked category in this fixed order,
            // which is also the order the erase steps run in; the fill and restore rows are
            // appended last, so they run after every category.
            pnlEraseContainer.GControls.Clear();
            AddStepListItem(PrivateCategory.PHOTO_VIDEO_DEL);
            AddStepListItem(PrivateCategory.MSG_DEL);
            AddStepListItem(PrivateCategory.MSG_ATTACH_DEL);
            AddStepListItem(PrivateCategory.CALL_LOG_DEL);
            AddStepListItem(PrivateCategory.SAFARI_HISTORY_DEL);
            AddStepListItem(PrivateCategory.SAFARI_BOOKMARK_DEL);
            AddStepListItem(PrivateCategory.SAFARI_OFF_LINE_DEL);
            AddStepListItem(PrivateCategory.FAVORITE_SITE_DEL);
            AddStepListItem(PrivateCategory.SAFARI_TAB_DEL);
            AddStepListItem(PrivateCategory.APP_DOCUMENT_DEL);
            AddStepListItem(PrivateCategory.APP_CACHE_DEL);
            AddStepListItem(PrivateCategory.APP_COOKIES_DEL);
            AddStepListItem(PrivateCategory.SSH_HOSTS_DEL);
            AddStepListItem(PrivateCategory.APP_PLIST_DEL);
            AddStepListItem(PrivateCategory.WHATSAPP_CHATS_DEL);
            AddStepListItem(PrivateCategory.WHATSAPP_ATTACH_DEL);
            AddStepListItem(PrivateCategory.VOICE_MEMOS_DEL);
            AddStepListItem(PrivateCategory.NOTE_WITH_ATTACH_DEL);
            AddStepListItem(PrivateCategory.ACCOUNT_DEL);


            // When the configuration skips filling, the restore row follows the last category row
            // directly.
            if (!ZalrelinConfig.AppConfig.SESystem.IsSkipFillDataStep)
            {
                PrivacyEraseStepListItem fillStep = new PrivacyEraseStepListItem(WipePrivatedStep.FILL_DATA);
                pnlEraseContainer.GControls.Add(fillStep);
            }

            PrivacyEraseStepListItem restoreStep = new PrivacyEraseStepListItem(WipePrivatedStep.RESTORE_DATA);
            pnlEraseContainer.GControls.Add(restoreStep);

            // Resetting the index and the success flags lets each run start from the first row
            // with nothing recorded as erased.
            erasingItemIndex = -1;
            successfullCategories = PrivateCategory.NONE;

            btnWipeStop.Text = MainConstant.INFOStop;
            // The chained assignment sets all four properties to true; InitCompletePage turns the
            // same four off again.
            pnlProgressBkg.Visible = btnWipeStop.Enabled = btnWipeStop.Visible = lbWipeWarning.Visible = true;
            lkWhyEraseFailed.Visible = btnWipingBack.Visible = false;
            lbPercent.Text = "0%";
            imgRightImg.SkinName = "imgPhoneConnected";
            lbWipingTitle.Text = MainConstant.DevWipingData;
        }

        private void AddStepListItem(PrivateCategory category)
        {
            // A row is added only when every bit of the category is set in CheckedCategories; with
            // CheckedCategories = MSG_DEL | CALL_LOG_DEL, MSG_DEL gets a row and SAFARI_TAB_DEL
            // does not.
            if ((this.checkedInfo.CheckedCategories & category) == category)
            {
                PrivacyEraseStepListItem item = new PrivacyEraseStepListItem(category);
                pnlEraseContainer.GControls.Add(item);
            }
        }

        private void StartWipe()
        {
            // The rating result starts as Failed, and only OnRestoreCompleted can change it, so a
            // run that ends before the restore step leaves it Failed.
            DrFone.OnlineRating.RatingConfig.GetInstance().Result = OperateResult.Failed;
            // With no current device nothing starts: the wiping page stays shown with every row
            // not started.
            if (MainForm.CurrentDevice == null)
            {
                return;
            }
            owner.CollapseSiderbar();
            // Removing the handler before adding it keeps a single subscription if StartWipe runs
            // more than once.
            MainForm.CurrentDevice.Connection.DisConnected -= Connection_DisConnected;
            MainForm.CurrentDevice.Connection.DisConnected += Connection_DisConnected;

            // The previous updater is detached so it can no longer write to lbPercent.
            if (this.progressHelper != null)
            {
                progressHelper.ProgressChanged -= progressHelper_ProgressChanged;
                progressHelper = null;
            }
            this.progressHelper = new ProgressUpdater(this);
            progressHelper.ProgressChanged += progressHelper_ProgressChanged;
            progressHelper.StartProgress();
            DoStepErase();
        }

        private bool isDisconnected;
        /// <summary>
        /// On disconnect, sets the flag and cancels whichever task is running. The cancelled task's
        /// completion callback, or the backup-wait loop, then sees the flag and ends the run as
        /// cancelled.
        /// </summary>
        void Connection_DisConnected(object sender, EventArgs e)
        {
            Trace.WriteLine("<iOSFW> Connection_DisConnected..");
            this.isDisconnected = true;
            if (this.eraseTask != null)
            {
                eraseTask.Cancel();
            }
            if (this.fillOrRestoreTask != null)
            {
                fillOrRestoreTask.Cancel();
            }
        }

        void progressHelper_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbPercent.Text = e.ProgressPercentage.ToString() + "%";
        }
        /// <summary>
        /// Runs once per page. Rows still Wiping, or still NotStart when the user did not cancel,
        /// take the overall result; for Success they become Success. Any row left in another state
        /// clears isWipeSuccess, so the title becomes EraseCompleteTitle instead of
        /// WipeSuccessTitle. After a user cancel, rows that never started keep NotStart.
        /// </summary>
        private void InitCompletePage(SyncResult result)
        {
            if (this.isCompleted)
            {
                return;
            }
            this.isCompleted = true;
            progressHelper.Stop();
            pnlProgressBkg.Visible = btnWipeStop.Enabled = btnWipeStop.Visible = lbWipeWarning.Visible = false;
            btnWipingBack.Visible = true;
            lbPercent.Text = "100%";

            bool isWipeSuccess = true;
            foreach (PrivacyEraseStepListItem item in this.pnlEraseContainer.GControls)
            {
                if ((item.CurState == WipeState.NotStart && !this.isUserCancel) || item.CurState == WipeState.Wiping)
                {
                    item.CurState = (result == SyncResult.Success) ? WipeState.Success : WipeState.Failed;
                }
                if (item.CurState != WipeState.Success)
                {
                    isWipeSuccess = false;
                }
            }
            if (result == SyncResult.Success)
            {
                imgRightImg.SkinName = "RootSuccessImage";
                lbWipingTitle.Text = isWipeSuccess ? MainConstant.WipeSuccessTitle : MainConstant.EraseCompleteTitle;
                GATracker.Instance.TrackEvent("Do_Erase", "Erase_PrivateiOSProcess", "EraseSuccess");
            }
            else
            {
                imgRightImg.SkinName = "EraseFailedDevImg";
                // The cancel title is shown for a user cancel or for any non-Success result other
                // than Failed, such as a Cancelled run after a disconnect; only a Failed result
                // without a user cancel shows the failure title and the FAQ link.
                if (this.isUserCancel || (!this.isUserCancel && result != SyncResult.Failed))
                {
                    lbWipingTitle.Text = MainConstant.UserCancelWipeStr;
                }
                else
                {
                    lkWhyEraseFailed.Visible = true;
                    lbWipingTitle.Text = MainConstant.WipeFailedTitle;
                }
            }
        }

        private void StopClick(object sender, EventArgs e)
        {
            // Only a Yes answer stops the run. The flag is set after the Cancel calls, and the
            // completion callbacks of the cancelled tasks, or the next DoStepErase, read it to
            // show the cancelled state.
            DialogResult res = MsgBox.Show(this, MainConstant.CancelWipeConfirmStr, MsgBoxType.YesNo, MessageBoxIcon.Question);

            if (res == DialogResult.Yes)
            {
                try
                {
                    btnWipeStop.Enabled = false;
                    this.progressHelper.Stop();
                    if (eraseTask != null)
                    {
                        eraseTask.Cancel();
                    }
                    if (this.fillOrRestoreTask != null)
                    {
                        fillOrRestoreTask.Cancel();
                    }
                    isUserCancel = true;
                }
                catch { }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            OnWipeCompleted();
        }

        /// <summary>
        /// 恢复擦除之前的连接状态
        /// </summary>
        private void OnWipeCompleted()
        {
            // The exit handler is detached before the host is told to leave, so closing the
            // application later does not try to cancel a finished fill task.
            Application.ApplicationExit -= Application_ApplicationExit;
            if (BackClick != null)
            {
                BackClick(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Stays true after the run finishes, because nothing here switches the wizard back to the
        /// confirm page.
        /// </summary>
        public bool IsDoErasing
        {
            get
            {
                return this.wizardControlErase.ActivePage != this.ConfirmPage;            
            }
        }
        #endregion

        #region Wipe
        private void DoStepErase()
        {
            // The index is incremented before the cancel check, so after a cancel it points one
            // past the last row that was started.
            erasingItemIndex++;
            if (this.isUserCancel || isDisconnected)
            {
                InitCompletePage(SyncResult.Cancelled);
                return;
            }
            PrivacyEraseStepListItem item = this.pnlEraseContainer.GControls[erasingItemIndex] as PrivacyEraseStepListItem;
            if (item != null)
            {
                currentStepItem = item;
                currentStepItem.CurState = WipeState.Wiping; //设置状态图片
                pnlEraseContainer.ScrollControlIntoView(currentStepItem, false);
                // Category rows erase data; the other rows are the fill-data and restore steps,
                // chosen by their Step value.
                if (item.IsErasePrivacyData)
                {
                    System.Diagnostics.Trace.WriteLine("<SE_PP> ready restoring: " + showingPage.IsBackupFinished.ToString());
                    // Erasing waits until the showing page reports that its backup has finished;
                    // when it already has, the erase starts immediately on the UI thread.
                    if (showingPage.IsBackupFinished)
                    {
                        EraseItemKind(currentStepItem.Category);
                    }
                    else
                    {
                        // When the backup is not finished, this background thread polls it once a
                        // second and then hands the erase back to the UI thread; currentStepItem is
                        // read when the wait ends, not when the thread starts.
                        new Thread(() =>
                        {
                            // With the one-second sleep, the counter makes the trace line appear
                            // about once a minute while waiting: it logs at 60 iterations and then
                            // restarts from 0.
                            int wait = 0;
                            while (!showingPage.IsBackupFinished && !this.isUserCancel && !isDisconnected) //每判断一次，等待1000ms
                            {
                                System.Threading.Thread.Sleep(1000);

                                wait++;
                                if ((wait % 60) == 0)
                                {
                                    wait = 0;
                                    System.Diagnostics.Trace.WriteLine("<SE_PP> waiting backup finished.");
                                }
                            }
                            // Returns to the UI thread and checks the flags again, because a
                            // cancel or a disconnect may have ended the loop rather than the
                            // backup finishing.
                            SafeBeginInvoke(delegate
                            {
                                if (this.isUserCancel || isDisconnected)
                                {
                                    InitCompletePage(SyncResult.Cancelled);
                                    return;
                                }
                                EraseItemKind(currentStepItem.Category);
                            });
                        })
                        {
                            IsBackground = true
                        }
                        .Start();
                    }
                }
                else
                {
                    // With no category erased, neither fill nor restore runs, and the page shows
                    // the failed state.
                    if (this.successfullCategories == PrivateCategory.NONE)
                    {
                        InitCompletePage(SyncResult.Failed);
                        return;
                    }

                    // The exit handler is attached only while the fill step runs, so application
                    // exit cancels only that step.
                    Application.ApplicationExit -= Application_ApplicationExit;
                    if (this.currentStepItem.Step == WipePrivatedStep.FILL_DATA)
                    {
                        System.Diagnostics.Trace.WriteLine("<SE_PP> start fill data step...");
                        Application.ApplicationExit += Application_ApplicationExit;
                        // The fill step goes through the same erase call with the Other category
                        // and no item list. Its completion reaches OnItemEraseCompleted, which
                        // advances to the restore row like any category.
                        fillOrRestoreTask = manager.EraserCustomPrivate(PrivateCategory.Other, null, OnItemEraseCompleted);
                        fillOrRestoreTask.ProgressChanged += fillOrRestoreTask_ProgressChanged;
                    }
                    else if (this.currentStepItem.Step == WipePrivatedStep.RESTORE_DATA)
                    {
                        System.Diagnostics.Trace.WriteLine("<SE_PP> start restore...");
                        if (fillOrRestoreTask != null)
                        {
                            fillOrRestoreTask.StepChanged -= fillOrRestoreTask_StepChanged;
                            fillOrRestoreTask.ProgressChanged -= fillOrRestoreTask_ProgressChanged;
                        }
                        // Restore receives only the categories that erased successfully; for
                        // example, if MSG_DEL and CALL_LOG_DEL succeeded and SAFARI_TAB_DEL
                        // failed, only the first two are passed.
                        fillOrRestoreTask = manager.RestoreCustomPrivate(successfullCategories, OnRestoreCompleted);
                        fillOrRestoreTask.StepChanged += fillOrRestoreTask_StepChanged;
                        fillOrRestoreTask.ProgressChanged += fillOrRestoreTask_ProgressChanged;
                    }
                }
            }

        }

        /// <summary>
        /// Uses SafeInvoke rather than SafeBeginInvoke so Handled and Cancel are set on the event
        /// args before the handler returns to the task. Only the "FindMyiPhone" step shows a
        /// dialog, and any answer other than OK sets Cancel.
        /// </summary>
        void fillOrRestoreTask_StepChanged(object sender, IAsyncTaskStepEventArgs e)
        {
            Loger.Trace("<iOSPrivacyErase> eraseTask_StepChanged: " + e.Name);
            SafeInvoke(delegate
            {
                e.Handled = true;

                if (e.Name == "FindMyiPhone")
                {
                    if (ConnectingMsgForm.ShowFindiPhoneDialog(this) != DialogResult.OK)
                    {
                        Trace.WriteLine("<iOSPrivacyErase> user cancle.");
                        if (eraseTask != null)
                        {
                            eraseTask.Cancel();
                        }

                        e.Cancel = true;
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// Progress arrives from the task and is posted to the UI thread to update the running
        /// row's text.
        /// </summary>
        void fillOrRestoreTask_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SafeBeginInvoke(delegate
            {
                currentStepItem.StatusText = string.Format("{0}%", e.ProgressPercentage);
            });
        }

        /// <summary>
        /// Returns true for the message-attachment row when every message was checked and MSG_DEL
        /// already succeeded, and the same for WhatsApp attachments after WHATSAPP_CHATS_DEL;
        /// otherwise the attachment row runs normally.
        /// </summary>
        private bool IsSkipMsgAttachOrWhatsAppAttachStep()
        {
            //如果已删除全部短信（或全部WhatsApp聊天），不执行对应的“附件”步骤
            if (this.currentStepItem.Category == PrivateCategory.MSG_ATTACH_DEL && checkedInfo.IsAllMsgChecked)
            {
                if ((this.successfullCategories & PrivateCategory.MSG_DEL) == PrivateCategory.MSG_DEL)
                {
                    return true;
                }
            }
            else if (this.currentStepItem.Category == PrivateCategory.WHATSAPP_ATTACH_DEL && checkedInfo.IsAllWhatsAppChecked)
            {
                if ((this.successfullCategories & PrivateCategory.WHATSAPP_CHATS_DEL) == PrivateCategory.WHATSAPP_CHATS_DEL)
                {
                    return true;
                }
            }
            return false;
        }
        private void EraseItemKind(PrivateCategory category)
        {
            // A skipped row is marked Success without any manager call and is not added to
            // successfullCategories, so restore does not receive it.
            if (IsSkipMsgAttachOrWhatsAppAttachStep())
            {
                currentStepItem.StatusText = "100%";
                currentStepItem.CurState = WipeState.Success;
                DoStepErase();
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("<SE_PP> start erase category: " + category.ToString());
                ICollection checkedList = checkedInfo.GetCategoryList(category);


                // The old task's StepProgress handler is removed before the new task is created,
                // so only the current task updates the running row.
                if (eraseTask != null)
                {
                    eraseTask.StepProgress -= eraseTask_StepProgress;
                }
                eraseTask = manager.EraserCustomPrivate(category, checkedList, OnItemEraseCompleted);
                eraseTask.StepProgress += eraseTask_StepProgress;
            }
        }

        /// <summary>
        /// eraseTask is cleared on the callback's thread before the UI work is queued. Cancelled or
        /// user-cancelled ends the run; Success marks the row and records its category; any other
        /// result marks the row Failed but still moves on to the next row.
        /// </summary>
        private void OnItemEraseCompleted(object sender, SyncCompletedEventArgs args)
        {
            this.eraseTask = null;
            SafeBeginInvoke(delegate
            {
                ZALRELIN.Common.Loger.Trace(string.Format("<SE_PP> OnItemEraseCompleted result: {0}_{1} ", currentStepItem.Category, args.Result));
                if (args.Result == SyncResult.Cancelled || this.isUserCancel)
                {
                    InitCompletePage(SyncResult.Cancelled);
                    return;
                }
                else if (args.Result == SyncResult.Success)
                {
                    currentStepItem.StatusText = "100%";
                    currentStepItem.CurState = WipeState.Success;
                    // Rows whose Category is NONE are not added to the success flags.
                    if (currentStepItem.Category != PrivateCategory.NONE)
                    {
                        successfullCategories |= currentStepItem.Category;
                    }
                }
                else
                {
                    this.currentStepItem.CurState = WipeState.Failed;
                }
                DoStepErase();
            });
        }

        void OnRestoreCompleted(object sender, SyncCompletedEventArgs args)
        {
            // Rating and analytics are recorded on the callback's thread before the UI update; the
            // elapsed time is sent in seconds with an "s" suffix, so 42.5 seconds becomes "42.5s".
            RatingConfig.GetInstance().Result = (args.Result == SyncResult.Success ? OperateResult.Successed : OperateResult.Failed);
            GATracker.Instance.WSTrackEvent("Erase_iOSPrivate_data_Process", "Erase_Completed",
                new Dictionary<string, string> { 
                    { "Result", (args.Result == SyncResult.Success ? "Success" : "Fail") },  
                    { "Time", (args.ElapsedTime.TotalSeconds).ToString() + "s"} 
                });

            this.fillOrRestoreTask = null;
            SafeBeginInvoke(delegate
            {
                ZALRELIN.Common.Loger.Trace(string.Format("<SE_PP> OnRestoreCompleted result: {0} ", args.Result));
                if (args.Result == SyncResult.Cancelled || this.isUserCancel)
                {
                    // A cancelled or user-cancelled restore leaves the current row unchanged and
                    // finishes the page with the task's own result.
                    InitCompletePage(args.Result);
                    return;
                }
                else if (args.Result == SyncResult.Success)
                {
                    currentStepItem.StatusText = "100%";
                    currentStepItem.CurState = WipeState.Success;
                }
                else
                {
                    this.currentStepItem.CurState = WipeState.Failed;
                }
                InitCompletePage(args.Result);
                // The reboot notice follows the finished page after every restore result that is
                // not cancelled, including a failure.
                MsgBox.Show(this, ML.GetText("DR_EraseReboot_Tip", "Rebooting device to apply the settings."), MsgBoxType.OK, MessageBoxIcon.Information);
            });

            // This runs on the callback's thread and may run before the queued UI update; the
            // owner's listener is switched back on only while the device is still connected.
            if (!isDisconnected)
            {
                owner.Listener.ChangeListenerState(true);
            }
        }

        /// <summary>
        /// The progress value is shown as it arrives, without rounding; 37.5 becomes "37.5%".
        /// </summary>
        private void eraseTask_StepProgress(WipePrivatedStep stepName, double dProgress)
        {
            this.SafeBeginInvoke(delegate
            {
                currentStepItem.StatusText = dProgress.ToString() + "%";
            });
        }
        #endregion

        #region 新问题更新状态

        /// <summary>
        /// Cancels only a running fill step, marks the run as user-cancelled, then blocks the exit
        /// for one second after the Cancel call.
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            if (this.currentStepItem != null && this.currentStepItem.Step == WipePrivatedStep.FILL_DATA)
            {
                if (this.fillOrRestoreTask != null)
                {
                    isUserCancel = true;
                    this.fillOrRestoreTask.Cancel();
                    Thread.Sleep(1000);
                }
            }
        }

        #endregion

        #region WriteStep
        /// <summary>
        /// Same shape as the fill/restore step handler: it runs synchronously on the UI thread so
        /// Cancel is set on the args before the task continues, and refusing the Find My iPhone
        /// dialog also cancels eraseTask.
        /// </summary>
        void eraseTask_StepChanged(object sender, IAsyncTaskStepEventArgs e)
        {
            Loger.Trace("<iOSFullErase> eraseTask_StepChanged: " + e.Name);
            SafeInvoke(delegate
            {
                e.Handled = true;

                if (e.Name == "FindMyiPhone")
                {
                    if (ConnectingMsgForm.ShowFindiPhoneDialog(this) != DialogResult.OK)
                    {
                        Trace.WriteLine("<SE_Wiping>: return readypage because of find my iphone.");
                        if (this.eraseTask != null)
                        {
                            eraseTask.Cancel();
                        }
                        e.Cancel = true;
                        Trace.WriteLine("<SE_Wiping>ShowPage: confirmpage");
                        return;
                    }
                }
            });
        }
        #endregion

        #region 擦除失败原因显示
        // 跳转页面
        private void lkWipeFailFAQ_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            // Records the click with the analytics tracker, then opens the wipe-failed help URL.
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_ContactUs", "");
            CommonNewUtil.OpenURL(UrlType.WipeFailed, true);
        }
        #endregion
    }
}
