/*
 * Runs a full Android erase from a wizard. The confirm page's Next button builds the step list,
 * starts an erase task through the wipe manager and switches to the wiping page. The task's step
 * and progress events, the device's disconnect event and the Stop button all report into the
 * shared currentStep and flag fields, and each UI change is marshalled to the UI thread with
 * SafeBeginInvoke. The final screen is built by InitCompletePage, which a disconnect during the
 * Complete step, a cancel or a failed result reaches and which runs at most once per instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using GALTENEX.UI.Utils;

using ZALRELIN.Device;
using GALTENEX.UI.Controls;
using DrFone.OnlineRating;
using WUL.Ctrls;

using ZALRELIN.Common;
using System.Drawing;
using System.Collections.Generic;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.MsgBox;
using ZALRELIN.Device.DataEraser;
using GALTENEX.UI.Configs;
using GALTENEX.UI.Main;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace GALTENEX.UI.Android.FullErase
{
    [ToolboxItem(false)]
    public partial class AndroidFullWipePage : GUserControl
    {
        /// <summary>
        /// Set by a confirmed Stop click and by InitCompletePage; OnEraseCompleted treats it like a
        /// Cancelled result.
        /// </summary>
        private bool isUserCancel;
        /// <summary>
        /// Guards InitCompletePage. It is set to true there and never cleared in this class, so the
        /// complete page is built once per instance.
        /// </summary>
        private bool isCompleted;
        /// <summary>
        /// Set when the device drops before the Complete step. After that, eraseTask_EraserStep
        /// ignores every further step report.
        /// </summary>
        private bool isDisconnected;
        private IWipeManager manager;
        private IEraserTask eraseTask;
        private ProgressUpdater progressHelper;
        private IMainLisener listener;
        private AndroidEraseConfirmPage confirmPage;
        /// <summary>
        /// Last step reported by the task. It decides how a disconnect, a Stop click and
        /// application exit are handled.
        /// </summary>
        private WipePrivatedStep currentStep;

        public event System.EventHandler BackClick;

        /// <summary>
        /// The listener is kept so that listening can be turned back on once the erase reaches the
        /// Complete step.
        /// </summary>
        public AndroidFullWipePage(IMainLisener listener)
        {
            this.InitializeComponent();
            
            this.listener = listener;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The confirm page is created here rather than in InitializeComponent. Its Next and
            // Back events lead into the erase and out of the page.
            this.confirmPage = new AndroidEraseConfirmPage();
            this.ConfirmPage.GControls.Add(this.confirmPage);
            this.confirmPage.NextBtnClick += this.confirmPage_NextBtnClick;
            this.confirmPage.BackBtnClick += btnBack_Click;
            this.confirmPage.Location = new System.Drawing.Point(0, 0);
            // Overrides the designer, which made the wiping page active, so the wizard always
            // opens on the confirm page.
            this.wizardControlErase.ActivePage = this.ConfirmPage;

            this.btnWipeStop.Text = MainConstant.INFOStop;
            this.lbWipeWarning.Text = MainConstant.DoNotDiconnectDeviceTip;
        }
        
        private void Connection_DisConnected(object sender, System.EventArgs e)
        {
            this.SafeBeginInvoke(new System.Windows.Forms.MethodInvoker(() => 
            {
                System.Diagnostics.Trace.WriteLine("<AndroidFW> Connection_DisConnected..");
                // A disconnect while in the Complete step is reported as a successful erase. This
                // is the only path in the class that calls InitCompletePage with Completed.
                if (this.currentStep == WipePrivatedStep.Complete)
                {
                    Loger.Trace("<AndroidErase> erase complted"); 
                    this.InitCompletePage(SyncResult.Completed);
                }
                else
                {
                    // Any earlier disconnect is treated as an interruption. The flag stops step
                    // updates, and cancelling the task lets its completion callback end the page.
                    this.isDisconnected = true;
                    if (this.eraseTask != null)
                    {
                        this.eraseTask.Cancel();
                    }
                }
            }));
        }

        private void confirmPage_NextBtnClick(object sender, System.EventArgs e)
        {
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_AndroidProcess", "StartErase");
            GATracker.Instance.WSTrackEvent("Erase_Android_Data_Process", "Erase_Now");
            this.InitWipingPage();
            // On OS versions above 4.4, storage info is loaded asynchronously only to warn when
            // the external card is unmounted. The erase starts right away without waiting for that
            // check.
            var version = MainForm.CurrentDevice.DeviceInfo.OSVersionCode;
            if (version > new Version("4.4"))
            {
                MainForm.CurrentDevice.StorageInfos.Load(delegate(object obj, SyncCompletedEventArgs args)
                {
                    if (MainForm.CurrentDevice.StorageInfos.ExternalCard.MountState == StorageMountState.Unmounted)
                    {
                        SafeBeginInvoke(new MethodInvoker(() =>
                               {
                                   MsgBox.Show(this,MainConstant.AndroidNoSupportEraseSDTip, MsgBoxType.OK, MessageBoxIcon.Information);
                               }));
                    }

                }, null);
            }
            // The wiping page becomes active even when StartWipe returns early because no device
            // is present.
            this.StartWipe();
            this.wizardControlErase.ActivePage = this.WipingPage;
            System.Diagnostics.Trace.WriteLine("<SE_Wiping>ShowPage: wipingPage");
        }

        private void InitWipingPage()
        {
            // The order of these items matters. StartNextStep marks every item before the reported
            // step as done, so the list must follow the order the task runs its steps.
            this.pnlEraseContainer.GControls.Clear();
            this.pnlEraseContainer.GControls.Add(new WipingStepListItem(WipePrivatedStep.FillDataToDevice));
            this.pnlEraseContainer.GControls.Add(new WipingStepListItem(WipePrivatedStep.SecurityDeleteFile));
            this.pnlEraseContainer.GControls.Add(new WipingStepListItem(WipePrivatedStep.ClearApplications));
            this.pnlEraseContainer.GControls.Add(new WipingStepListItem(WipePrivatedStep.ClearSDCard));
            this.pnlEraseContainer.GControls.Add(new WipingStepListItem(WipePrivatedStep.FactoryReset));
            this.pnlEraseContainer.GControls.Add(new WipingStepListItem(WipePrivatedStep.Complete));

            this.btnWipeStop.Text = MainConstant.INFOStop;//"Stop";
            // Resets the controls that InitCompletePage hides, so a second run starts with Stop
            // enabled and the percent badge showing.
            this.btnWipeStop.Visible = this.pnlProgressBkg.Visible = this.lbWipeWarning.Visible = true;
            this.btnWipeStop.Enabled = this.pnlProgressBkg.Visible =  this.lbWipeWarning.Visible = true;
            this.btnWipingBack.Visible = false;
            this.lbPercent.Text = "0%";

            this.imgRightImg.SkinName = "imgPhoneConnected";
            this.lbWipingTitle.Text = MainConstant.DevWipingData;//"Wiping data on your device";
        }

        private void StartWipe()
        {
            // The rating result starts as Failure and is only raised to Success by
            // OnEraseCompleted on a Completed result.
            RatingConfig.GetInstance().Result = OperateResult.Failure;

            if (MainForm.CurrentDevice == null)
            {
                return;
            }
            
            // Removing the handler before adding it keeps exactly one subscription when the erase
            // is started again.
            MainForm.CurrentDevice.Connection.DisConnected -= this.Connection_DisConnected;
            MainForm.CurrentDevice.Connection.DisConnected += this.Connection_DisConnected;

            // The first step is marked as wiping before the task exists, so the list shows
            // activity right away.
            this.StartNextStep(WipePrivatedStep.FillDataToDevice);

            this.manager = DataEraserManager.GetWipeManager(MainForm.CurrentDevice, "");
            // When the config flag is set, Caches and FillData are left out of the categories;
            // otherwise all seven are requested.
            if (ZalrelinConfig.AppConfig.SESystem.IsSkipFillDataStep)
            {
                var category = FullWipeCategory.AppData | FullWipeCategory.ClearMedia | FullWipeCategory.FactoryReset |
                               FullWipeCategory.Files | FullWipeCategory.Face;
                this.eraseTask = this.manager.WipeFull(category, this.OnEraseCompleted, null);
            }
            else
            {
                this.eraseTask = this.manager.WipeFull(FullWipeCategory.AppData | FullWipeCategory.ClearMedia | FullWipeCategory.FactoryReset | 
                    FullWipeCategory.Files | FullWipeCategory.Face | FullWipeCategory.Caches | FullWipeCategory.FillData, this.OnEraseCompleted, null);
            }

            this.eraseTask.StepChanged += this.eraseTask_StepChanged;
            this.eraseTask.EraserStep += this.eraseTask_EraserStep;
            this.eraseTask.StepProgress += this.eraseTask_StepProgress;

            // Any previous updater is detached before a new one is made, so an old timer cannot
            // keep writing to lbPercent.
            if (this.progressHelper != null)
            {
                this.progressHelper.ProgressChanged -= this.progressHelper_ProgressChanged;
                this.progressHelper = null;
            }
            this.progressHelper = new ProgressUpdater(this);
            this.progressHelper.ProgressChanged += this.progressHelper_ProgressChanged;
            this.progressHelper.StartProgress();
        }

        private void eraseTask_StepProgress(WipePrivatedStep stepName, double dProgress)
        {
            // Only the first item whose step matches is updated. A progress of 37.5 shows as
            // "37.5%", using the double's default ToString format.
            this.SafeBeginInvoke(new MethodInvoker(() =>
            {
                foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
                {
                    if (item.Step == stepName)
                    {
                        item.StatusText = dProgress.ToString() + "%";
                        break;
                    }
                }
            }));
        }

        private void eraseTask_EraserStep(WipePrivatedStep oldStep, WipePrivatedStep newStep)
        {
            this.SafeBeginInvoke(new MethodInvoker(() =>
            {
                Loger.Trace("<AndroidErase> eraseTask_EraserStep: "+ newStep.ToString());
                try
                {
                    // Once a disconnect has been seen, late step reports cannot move the list
                    // forward or open the guide.
                    if (this.isDisconnected)
                    {
                        return;
                    }

                    if (this.currentStep != newStep)
                    {
                        this.currentStep = newStep;
                        // The exit handler is removed on every step change and re-added only for
                        // FactoryReset. It is therefore attached at most once and only during that
                        // step.
                        Application.ApplicationExit -= this.Application_ApplicationExit;
                        this.StartNextStep(newStep);
                        if (this.currentStep == WipePrivatedStep.FactoryReset)
                        {
                            Application.ApplicationExit += this.Application_ApplicationExit;
                        }
                        else if (this.currentStep == WipePrivatedStep.Complete)
                        {
                            // Reaching Complete turns the listener back on and opens the factory
                            // reset guide. InitCompletePage closes the guide later.
                            this.listener.ChangeListenerState(true);
                            FactoryResetGuideForm.ShowGuide(this, this.manager);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("<AndroidErase> eraseTask_EraserStep error: " + ex.Message);
                    System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                }
            }));
        }

        private void OnEraseCompleted(object sender, SyncCompletedEventArgs args)
        {
            // Rating and tracking run on the callback's thread. Only the UI work below is
            // marshalled.
            RatingConfig.GetInstance().Result = args.Result == SyncResult.Completed ? OperateResult.Success : OperateResult.Failure;
            GATracker.Instance.WSTrackEvent("Erase_Android_Data_Process", "Erase_Completed", new Dictionary<string, string>() { 
                { "Result", args.Result == SyncResult.Completed ? "Success": "Fail" },
                {"Time", args.ElapsedTime.TotalSeconds+"s"}});
            this.SafeBeginInvoke(new MethodInvoker(() =>
            {
                // A user cancel wins over the task's own result, so a cancelled run never reports
                // success.
                if (this.isUserCancel || args.Result == SyncResult.Cancelled)
                {
                    this.InitCompletePage(SyncResult.Cancelled);
                }
                else
                {
                    // A successful result only ticks the Complete item. The title and buttons
                    // switch later, when the device disconnects during the Complete step.
                    if (args.IsSuccessCompleted)
                    {
                        foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
                        {
                            if (item.Step == WipePrivatedStep.Complete)
                            {
                                item.CurState = WipeState.Success;
                                item.StatusText = "100%";
                            }
                        }
                    }
                    else
                    {
                        this.InitCompletePage(args.Result);
                    }
                }
            }));
        }

        private void eraseTask_StepChanged(object sender, IAsyncTaskStepEventArgs e)
        {
            Loger.Trace("<AndroidErase> eraseTask_StepChanged: " + e.Name);
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            // Exiting during the factory reset step cancels the task and then blocks the exiting
            // thread for one second.
            if (this.currentStep == WipePrivatedStep.FactoryReset)
            {
                if (this.eraseTask != null)
                {
                    this.eraseTask.Cancel();
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        private void StartNextStep(WipePrivatedStep nextStep)
        {
            // Walks the items in list order. Example: for ClearApplications, FillDataToDevice and
            // SecurityDeleteFile become Success at "100%" and ClearApplications becomes Wiping. A
            // step with no item marks every item Success.
            foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
            {
                if (item.Step == nextStep)
                {
                    item.CurState = WipeState.Wiping;
                    // Scrolls the active item into view, since the list container shows no scroll
                    // bars.
                    this.pnlEraseContainer.ScrollControlIntoView(item, false);
                    break;
                } else
                {
                    item.CurState = WipeState.Success;
                    item.StatusText = "100%";
                }
            }
        }

        private void progressHelper_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lbPercent.Text = e.ProgressPercentage.ToString() + "%";
        }

        private void InitCompletePage(SyncResult result)
        {
            if (this.isCompleted)
            {
                return;
            }

            this.isCompleted = true;
            FactoryResetGuideForm.CloseGuide();

            // Only the item still in progress gets the final state. Items already marked Success
            // keep it.
            foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
            {
                if (item.CurState == WipeState.Wiping)
                {
                    item.CurState = result == SyncResult.Completed ? WipeState.Success : WipeState.Failed;
                }
            }
            this.progressHelper.Stop();
            
            // Hides Stop, the percent badge and the warning, and shows the back button, reversing
            // InitWipingPage.
            this.btnWipeStop.Visible = this.pnlProgressBkg.Visible = this.lbWipeWarning.Visible = false;
            this.btnWipeStop.Enabled = this.pnlProgressBkg.Visible =  this.lbWipeWarning.Visible = false;
            this.btnWipingBack.Visible = true;
            this.lbPercent.Text = "100%";

            // Any result other than Completed, including a failure, is shown and tracked as a user
            // cancel.
            if (result == SyncResult.Completed)
            {
                this.isUserCancel = false;
                this.imgRightImg.SkinName = "RootSuccessImage";
                this.lbWipingTitle.Text = MainConstant.WipeSuccessTitle;//"Erase Completed.";
                GATracker.Instance.TrackEvent("Do_Erase", "Erase_AndroidProcess", "EraseSuccess");
            }
            else
            {
                this.isUserCancel = true;
                this.lbWipingTitle.Text = MainConstant.UserCancelWipeStr;
                this.imgRightImg.SkinName = "EraseFailedDevImg";
            }
            GATracker.Instance.TrackEvent("Do_Erase", "EraseAndroid_EraseState", !this.isUserCancel ? "Success" : "Cancel");
        }

        private void StopClick(object sender, System.EventArgs e)
        {
            // Nothing happens unless the user confirms. After confirming, Stop stays disabled even
            // when the current step means no cancel is sent.
            if (MsgBox.Show(this, MainConstant.CancelWipeConfirmStr,MsgBoxType.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    Trace.WriteLine("<SE_Wiping> click cancel:" + this.currentStep.ToString());
                    this.btnWipeStop.Enabled = false;
                    // No cancel is sent before the erase has moved past the initial device check
                    // or once it has reached Complete.
                    if (this.currentStep != WipePrivatedStep.CheckDeviceStatus
                        && this.currentStep != WipePrivatedStep.Complete)
                    {
                        if (this.eraseTask != null)
                        {
                            // StepChanged is detached before Cancel, so only EraserStep and
                            // completion events still arrive. Exceptions from the cancel are
                            // swallowed.
                            this.eraseTask.StepChanged -= this.eraseTask_StepChanged;
                            this.eraseTask.Cancel();
                        }
                        this.isUserCancel = true;
                    }
                }
                catch
                {
                }
            }
            
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if (MainForm.CurrentDevice != null)
            {
                // Detaches the disconnect handler so a later unplug no longer affects this page.
                MainForm.CurrentDevice.Connection.DisConnected -= this.Connection_DisConnected;
            }

            this.BackClick?.Invoke(this, System.EventArgs.Empty);
            // Resets the step after raising BackClick, so a later Stop click sends no cancel until
            // the task reports a new step.
            this.currentStep = WipePrivatedStep.CheckDeviceStatus;
        }

    }
}
