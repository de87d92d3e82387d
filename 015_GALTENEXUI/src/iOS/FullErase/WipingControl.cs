/*
 * Runs a full device erase as a two-page wizard. The confirm page picks a wipe level. The wiping
 * page then gets a wipe manager for the current device, starts one erase task and reflects its
 * events in a fixed list of step items and a percent label. Task callbacks are marshalled onto the
 * UI through SafeBeginInvoke or SafeInvoke. The handlers share currentStep, isUserCancel,
 * isDisconnected and eraseTask. On completion the page is finalised once, the result is recorded
 * for rating and tracking, and the back button raises BackClick to the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using DrFone.OnlineRating;
using GALTENEX.UI.Utils;
using GALTENEX.UI.Controls;
using GALTENEX.UI.iOSErase;
using ZALRELIN;
using ZALRELIN.Common;
using ZALRELIN.Device;
using GALTENEX.UI.Main;
using Syromex.DrFone.Common.MsgBox;
using GALTENEX.UI.Configs;
using Syromex.DrFone.Common.GATracker;
using GALTENEX.UI.MessageBoxes;
using ZALRELIN.Device.DataEraser;

namespace GALTENEX.UI.iOS.FullErase
{
    [ToolboxItem(false)]
    public class WipingControl : GUserControl
    {
        #region Properties
        /// <summary>
        /// Default level until confirmPage_NextBtnClick copies the user's choice here; StartWipe
        /// passes it to SetWipeLevel before WipeFull.
        /// </summary>
        private WipeLevel curLevel = WipeLevel.WipeLevel1;
        /// <summary>
        /// Set only after the user confirms Stop; InitCompletePage reads it to pick the Cancel
        /// title and to leave not-started items untouched.
        /// </summary>
        private bool isUserCancel = false;
        private EraseConfirmPage confirmPage;
        #endregion
        /// <summary>
        /// Drives lbPercent; a new one is made on each StartWipe and stopped on Stop or completion.
        /// </summary>
        ProgressUpdater progressHelper;
        /// <summary>
        /// Last step accepted by eraseTask_EraserStep; it holds the enum default until the first
        /// accepted step event. StopClick, the exit handler and OnEraseCompleted all branch on it.
        /// </summary>
        private WipePrivatedStep currentStep;
        /// <summary>
        /// Lets InitCompletePage run only once; nothing in this class sets it back to false.
        /// </summary>
        private bool isCompleted = false;
        private IWipeManager manager;
        /// <summary>
        /// Set by WipeFull and cleared in OnEraseCompleted, so each Cancel call is guarded by a
        /// null check.
        /// </summary>
        private IEraserTask eraseTask;
        IIOSMainEraser owner;
        /// <summary>
        /// Set when the device disconnects; it stops OnEraseCompleted from switching the owner's
        /// listener back on.
        /// </summary>
        private bool isDisconnected = false;

        private IContainer components = null;
        private GWizardControl wizardControlErase;
        private GWizardPage WipingPage;
        private GLabel lbWipingTitle;
        private GWizardPage ConfirmPage;
        private GImage gImage1;
        private GImage imgLine;
        private GPanel gPanel3;
        private GImage imgRightImg;
        private GPanel pnlProgressBkg;
        private GImage imgBigJuhua;
        private GLabel lbPercent;
        private GButton btnWipeStop;
        private GButton btnWipingBack;
        private GLabel lbWipeWarning;
        private GLinkLabel lkWhyEraseFailed;
        private EraseListControl pnlEraseContainer;

        public event EventHandler BackClick;

        /// <summary>
        /// The owner is used to collapse the sidebar when a wipe starts and to restore its listener
        /// after the revert step.
        /// </summary>
        public WipingControl( IIOSMainEraser owner)
        {
            InitializeComponent();

            this.owner = owner;
        }
        #region Override the event handler code
        /// <summary>
        /// The designer makes WipingPage active, but this builds the confirm page at runtime and
        /// shows it first. It then replaces the designer's placeholder texts with localized
        /// constants.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);



            confirmPage = new EraseConfirmPage(FunctionType.iOSFullWipe);
            this.ConfirmPage.GControls.Add(confirmPage);
            confirmPage.NextBtnClick += confirmPage_NextBtnClick;
            confirmPage.BackBtnClick += btnBack_Click;
            confirmPage.Location = new Point(0, 0);
            wizardControlErase.ActivePage = this.ConfirmPage;
            
            InitWipingPage();

            this.btnWipeStop.Text = MainConstant.INFOStop;
            this.lbWipeWarning.Text = MainConstant.DoNotDiconnectDeviceTip;
            this.lkWhyEraseFailed.Text = MainConstant.WhyEraseFailedStr;

        }

        /// <summary>
        /// The level must be copied before StartWipe, which reads curLevel.
        /// </summary>
        void confirmPage_NextBtnClick(object sender, EventArgs e)
        {
            this.curLevel = this.confirmPage.SelectedLevel;
            this.wizardControlErase.ActivePage = this.WipingPage;
            Trace.WriteLine("<SE_Wiping>ShowPage: wipingPage");
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_FulliOSProcess", "StartErase");
            StartWipe();
        }

        /// <summary>
        /// Rebuilds the step list as five items in a fixed order. StartNextStep depends on this
        /// order, because it marks every item before the target as done.
        /// </summary>
        private void InitWipingPage()
        {
            this.pnlEraseContainer.GControls.Clear();
            this.pnlEraseContainer.GControls.Add(
                new WipingStepListItem(WipePrivatedStep.WipingIDevice));
            this.pnlEraseContainer.GControls.Add(
                 new WipingStepListItem(WipePrivatedStep.FormatStorage));
            this.pnlEraseContainer.GControls.Add(
                new WipingStepListItem(WipePrivatedStep.WipingMobileBackup));
            this.pnlEraseContainer.GControls.Add(
                new WipingStepListItem(WipePrivatedStep.WhiteFilling));
            this.pnlEraseContainer.GControls.Add(
                  new WipingStepListItem(WipePrivatedStep.RevertWipeOptions));

            this.btnWipeStop.Text = MainConstant.INFOStop;
            this.btnWipeStop.Visible = this.pnlProgressBkg.Visible = this.lbWipeWarning.Visible = this.btnWipeStop.Enabled = true;

            this.btnWipingBack.Visible = this.lkWhyEraseFailed.Visible = false;
            // Replaces the designer's placeholder percent text before any progress arrives.
            this.lbPercent.Text = "0%";

            this.imgRightImg.SkinName = "imgPhoneConnected";

            this.lbWipingTitle.Text = MainConstant.DevWipingData;
        }

        /// <summary>
        /// Example: for FormatStorage, the WipingIDevice item becomes Success with "100%",
        /// FormatStorage becomes Wiping and is scrolled into view, and the loop stops. The guard
        /// turns away steps not in the list, which would otherwise walk every item and mark all of
        /// them Success.
        /// </summary>
        private void StartNextStep(WipePrivatedStep nextStep)
        {
            if ((nextStep != WipePrivatedStep.WipingIDevice) && (nextStep != WipePrivatedStep.FormatStorage) && (nextStep != WipePrivatedStep.WipingMobileBackup)
                && (nextStep != WipePrivatedStep.WhiteFilling) && (nextStep != WipePrivatedStep.RevertWipeOptions))
            {
                return;
            }

            foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
            {
                if (item.Step == nextStep)
                {
                    item.CurState = WipeState.Wiping;
                    this.pnlEraseContainer.ScrollControlIntoView(item, false);
                    break;
                }
                
                item.CurState = WipeState.Success;
                item.StatusText = "100%";
            }
        }

        private void StartWipe()
        {
            // Preset to failure so the rating stays failed unless OnEraseCompleted reports
            // success.
            RatingConfig.GetInstance().Result = OperateResult.opFail;
            if (MainForm.CurrentDevice == null)
            {
                // With no device the method returns before any task or progress helper is created.
                return;
            }
            this.owner.CollapseSiderbar();

            // Removing the handler before adding it keeps a single subscription when StartWipe
            // runs again on the same connection.
            MainForm.CurrentDevice.Connection.DisConnected -= Connection_DisConnected;
            MainForm.CurrentDevice.Connection.DisConnected += Connection_DisConnected;

            // Marks the first item Wiping before the manager is asked; currentStep is not changed
            // here.
            StartNextStep(WipePrivatedStep.WipingIDevice);

            manager = DataEraserManager.GetWipeManager(MainForm.CurrentDevice, "");

            manager.SetWipeLevel(this.curLevel);

            // With the skip flag set, only the four combined categories are wiped; otherwise
            // MaxWipe is used.
            if (ZalrelinConfig.AppConfig.SESystem.IsSkipFillDataStep)
            {
                FullWipeCategory cat = FullWipeCategory.ClearICloud | FullWipeCategory.ClearMobileBackup | FullWipeCategory.ClearSound | FullWipeCategory.ClearDisAssoiatedImage;
                eraseTask = manager.WipeFull(cat, OnEraseCompleted, null);
            }
            else
            {
                eraseTask = manager.WipeFull(FullWipeCategory.MaxWipe, OnEraseCompleted, null);
            }

            eraseTask.StepChanged += eraseTask_StepChanged;
            eraseTask.EraserStep += eraseTask_EraserStep;
            eraseTask.StepProgress += eraseTask_StepProgress;

            // Detaching the old helper stops its ticks from writing to lbPercent alongside the new
            // one.
            if (progressHelper != null)
            {
                progressHelper.ProgressChanged -= progressHelper_ProgressChanged;
                progressHelper = null;
            }
            progressHelper = new ProgressUpdater(this);
            progressHelper.ProgressChanged += progressHelper_ProgressChanged;
            progressHelper.StartProgress();
        }

        /// <summary>
        /// A disconnect cancels the task; the flag stops the listener from being restored on
        /// completion.
        /// </summary>
        private void Connection_DisConnected(object sender, EventArgs e)
        {
            Trace.WriteLine("<iOSFW> Connection_DisConnected..");
            this.isDisconnected = true;
            if (this.eraseTask != null)
            {
                this.eraseTask.Cancel();
            }
        }

        /// <summary>
        /// Finds the item for the step and shows the raw value, for example 42.5 becomes "42.5%".
        /// An unknown step changes nothing.
        /// </summary>
        private void eraseTask_StepProgress(WipePrivatedStep stepName, double dProgress)
        {
            SafeBeginInvoke(delegate
            {
                foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
                {
                    if (item.Step == stepName)
                    {
                        item.StatusText = dProgress.ToString() + "%";
                        break;
                    }
                }
            });
        }

        void eraseTask_EraserStep(WipePrivatedStep oldStep, WipePrivatedStep newStep)
        {
            SafeBeginInvoke(delegate
            {
                 Trace.WriteLine("===========: " + newStep.ToString());
				
				// A transition is accepted only when oldStep matches the tracked step and newStep
				// differs, so stale or repeated events are ignored.
				if (currentStep != newStep && currentStep == oldStep)
                {
                    currentStep = newStep;
                    // The exit handler is removed on each accepted transition and added back only
                    // for WhiteFilling, so it is attached at most once and only during that step.
                    Application.ApplicationExit -= Application_ApplicationExit;

                    StartNextStep(newStep);

                    if (currentStep == WipePrivatedStep.WhiteFilling)
                    {
                        Application.ApplicationExit += Application_ApplicationExit;
                    }
                }
            });
        }

        /// <summary>
        /// On application exit during WhiteFilling, cancels the task and holds the exiting thread
        /// for one second.
        /// </summary>
        void Application_ApplicationExit(object sender, EventArgs e)
        {
            if (currentStep == WipePrivatedStep.WhiteFilling)
            {
                if (this.eraseTask != null)
                {
                    this.eraseTask.Cancel();
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        private void OnEraseCompleted(object sender, SyncCompletedEventArgs args)
        {
            // Rating state and eraseTask are updated on the calling thread, while the page updates
            // are queued to the UI.
            RatingConfig.GetInstance().Result = (args.Result == SyncResult.Success ? OperateResult.opSucceed : OperateResult.opFail);
            this.eraseTask = null;
            SafeBeginInvoke(delegate
            {
                Loger.Trace("<iOS_FullErae> result: " + args.Result.ToString());
                InitCompletePage(args);

                if (currentStep == WipePrivatedStep.RevertWipeOptions)
                {
                    MsgBox.Show(this, ML.GetText("DR_EraseReboot_Tip", "Rebooting device to apply the settings."), MsgBoxType.InformationMsgBox, MessageBoxIcon.Information);
                }
               
            });
	        
            // This check runs outside the queued delegate. The listener is turned back on only
            // when the last step was reached and the device did not disconnect.
            if (currentStep == WipePrivatedStep.RevertWipeOptions)
            {
                if(!isDisconnected)
                    owner.Listener.ChangeListenerState(true);
            }

        }

        /// <summary>
        /// Unlike the other task handlers this uses SafeInvoke, and e.Handled and e.Cancel are
        /// written inside the delegate.
        /// </summary>
        private void eraseTask_StepChanged(object sender, IAsyncTaskStepEventArgs e)
        {
            Loger.Trace("<iOSFullErase> eraseTask_StepChanged: " + e.Name);
            SafeInvoke(delegate
            {
                e.Handled = true;
                // Only the FindMyiPhone step is handled. Declining the dialog cancels the task and
                // sets e.Cancel.
                if (e.Name == "FindMyiPhone")
                {
                    if (ConnectingMsgForm.ShowFindiPhoneDialog(this) != DialogResult.OK)
                    {
                        Trace.WriteLine("<SE_Wiping>: return readypage because of find my iphone.");
                 
                        if (this.eraseTask != null)
                        {
                            this.eraseTask.Cancel();
                        }
                        e.Cancel = true;
                        Trace.WriteLine("<SE_Wiping>ShowPage: confirmpage");
                    }
                }

            });
        }

        /// <summary>
        /// Shows the helper's integer percent, for example 37 becomes "37%".
        /// </summary>
        private void progressHelper_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbPercent.Text = e.ProgressPercentage.ToString() + "%";
        }

        private void InitCompletePage(SyncCompletedEventArgs args)
        {
            if (isCompleted)
            {
                return;
            }
            isCompleted = true;
            SyncResult result = args.Result;

            // Stops the percent updates before the label is fixed at "100%".
            progressHelper.Stop();

            this.btnWipeStop.Visible = this.pnlProgressBkg.Visible = this.lbWipeWarning.Visible = this.btnWipeStop.Enabled = false;
            this.btnWipingBack.Visible = true;
            this.lbPercent.Text = "100%";

            foreach (WipingStepListItem item in this.pnlEraseContainer.GControls)
            {
                // Items still Wiping always take the result. NotStart items take it too unless the
                // user cancelled. Example: if the user cancels during FormatStorage, that item
                // becomes Failed and the three later items stay NotStart.
                if (((item.CurState == WipeState.NotStart) && !this.isUserCancel) || item.CurState == WipeState.Wiping)
                {
                    item.CurState = result == SyncResult.Success ? WipeState.Success : WipeState.Failed;
                }
            }
	        
			// The same result string feeds both tracker events below.
			string resultStr = "Success";
            if (result == SyncResult.Success)
            {
                this.imgRightImg.SkinName = "RootSuccessImage";
                this.lbWipingTitle.Text = MainConstant.WipeSuccessTitle;
                GATracker.Instance.TrackEvent("Do_Erase", "Erase_FulliOSProcess", "EraseSuccess");
            }
            else
            {
                this.imgRightImg.SkinName = "EraseFailedDevImg";
                // The Cancel title shows for a user cancel or any result other than Fail. Only a
                // plain Fail without a user cancel gets the failure title and the FAQ link.
                if (this.isUserCancel || (!this.isUserCancel && result != SyncResult.Fail))
                {
					resultStr ="Cancel";
                    this.lbWipingTitle.Text = MainConstant.UserCancelWipeStr;
                }
                else
                {
					resultStr = "Fail";
                    this.lkWhyEraseFailed.Visible = true;
                    this.lbWipingTitle.Text = MainConstant.WipeFailedTitle;
                }
            }
			
			GATracker.Instance.TrackEvent("Do_Erase", "EraseiOS_EraseAllState", resultStr);
			
			// Elapsed seconds are sent with an "s" suffix, for example "12.5s".
			GATracker.Instance.WSTrackEvent("Erase_IOS_Data_Process",
			                "Erase_Completed",
			                new Dictionary<string, string>{{"Result",resultStr},{"Time",args.ElapsedTime.TotalSeconds.ToString()+"s"}});

        }

        private void StopClick(object sender, EventArgs e)
        {
            // At this step Stop only shows an information box and the wipe continues.
            if (this.currentStep == WipePrivatedStep.WriteWhiteFile)
            {
                MsgBox.Show(this, MainConstant.INFOCanNotCancel,MsgBoxType.InformationMsgBox, MessageBoxIcon.Information);
                return;
            }
            // The button is disabled and progress stopped first; isUserCancel is set only after
            // Cancel returns. The task's completion callback then finalises the page.
            if (DialogResult.OK == MsgBox.Show(this, MainConstant.CancelWipeConfirmStr, MsgBoxType.OKCancelMsgBox, MessageBoxIcon.Question))
            {
                try
                {
                    this.btnWipeStop.Enabled = false;
                    progressHelper.Stop();

                    if (this.eraseTask != null)
                    {
                        this.eraseTask.Cancel();
                    }
                    isUserCancel = true;
                }
                catch
                {
                }
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            OnWipeCompleted();
        }

        private void OnWipeCompleted()
        {
            // Detaching here keeps the exit handler from cancelling anything after the user has
            // left this control.
            Application.ApplicationExit -= Application_ApplicationExit;
            if (this.BackClick != null)
            {
                this.BackClick(this, EventArgs.Empty);
            }
        }
        #endregion
        #region Events handler

        /// <summary>
        /// Reachable only on a plain failure, since the link is shown only in that case.
        /// </summary>
        private void lkWipeFailFAQ_LinkClicked(object sender, WUL.Ctrls.GLinkLabelLinkClickedEventArgs e)
        {
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_ContactUs", "");
            CommonNewUtil.OpenURL(UrlType.WipeFailed, true);
            
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout for the 1070x625 wizard: the confirm page is filled in OnLoad, and the wiping
        /// page holds the step list, percent overlay, stop and back buttons, warning text and FAQ
        /// link.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControlErase = new GWizardControl();
            this.WipingPage = new GWizardPage();
            this.lbWipingTitle = new GLabel();
            this.gImage1 = new GImage();
            this.imgLine = new GImage();
            this.gPanel3 = new GPanel();
            this.imgRightImg = new GImage();
            this.pnlProgressBkg = new GPanel();
            this.imgBigJuhua = new GImage();
            this.lbPercent = new GLabel();
            this.btnWipeStop = new GButton();
            this.btnWipingBack = new GButton();
            this.lbWipeWarning = new GLabel();
            this.lkWhyEraseFailed = new GLinkLabel();
            this.pnlEraseContainer = new EraseListControl();
            this.ConfirmPage = new GWizardPage();
            ((ISupportInitialize)(this.wizardControlErase)).BeginInit();
            this.wizardControlErase.SuspendLayout();
            this.WipingPage.SuspendLayout();
            ((ISupportInitialize)(this.gImage1)).BeginInit();
            ((ISupportInitialize)(this.imgLine)).BeginInit();
            this.gPanel3.SuspendLayout();
            ((ISupportInitialize)(this.imgRightImg)).BeginInit();
            this.pnlProgressBkg.SuspendLayout();
            ((ISupportInitialize)(this.imgBigJuhua)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlErase
            // 
            this.wizardControlErase.ActivePage = this.WipingPage;
            this.wizardControlErase.Dock = DockStyle.Fill;
            this.wizardControlErase.Location = new Point(0, 0);
            this.wizardControlErase.Name = "wizardControlErase";
            this.wizardControlErase.Pages.Add(this.ConfirmPage);
            this.wizardControlErase.Pages.Add(this.WipingPage);
            this.wizardControlErase.Size = new Size(1070, 625);
            this.wizardControlErase.TabStop = true;
            // 
            // WipingPage
            // 
            this.WipingPage.GControls.Add(this.lbWipingTitle);
            this.WipingPage.GControls.Add(this.gImage1);
            this.WipingPage.GControls.Add(this.imgLine);
            this.WipingPage.GControls.Add(this.gPanel3);
            this.WipingPage.GControls.Add(this.pnlProgressBkg);
            this.WipingPage.GControls.Add(this.btnWipeStop);
            this.WipingPage.GControls.Add(this.btnWipingBack);
            this.WipingPage.GControls.Add(this.lbWipeWarning);
            this.WipingPage.GControls.Add(this.lkWhyEraseFailed);
            this.WipingPage.GControls.Add(this.pnlEraseContainer);
            this.WipingPage.Location = new Point(0, 0);
            this.WipingPage.Name = "WipingPage";
            this.WipingPage.Size = new Size(1070, 625);
            this.WipingPage.TabStop = false;
            // 
            // lbWipingTitle
            // 
            this.lbWipingTitle.Font = new Font("Tahoma", 13.5F, FontStyle.Bold);
            this.lbWipingTitle.ForeColor = Color.FromArgb(13, 162, 234);
            this.lbWipingTitle.Location = new Point(66, 86);
            this.lbWipingTitle.Name = "lbWipingTitle";
            this.lbWipingTitle.Size = new Size(433, 60);
            this.lbWipingTitle.Text = "Erasing data off your phone";
            this.lbWipingTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // gImage1
            // 
            this.gImage1.BackColor = Color.FromArgb(234, 234, 234);
            this.gImage1.Location = new Point(70, 390);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new Size(480, 1);
            this.gImage1.TabIndex = 8;
            // 
            // imgLine
            // 
            this.imgLine.BackColor = Color.FromArgb(234, 234, 234);
            this.imgLine.Location = new Point(70, 193);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new Size(480, 1);
            this.imgLine.TabIndex = 4;
            // 
            // gPanel3
            // 
            this.gPanel3.BackColor = Color.FromArgb(247, 247, 247);
            this.gPanel3.GControls.Add(this.imgRightImg);
            this.gPanel3.Location = new Point(620, 0);
            this.gPanel3.Name = "gPanel3";
            this.gPanel3.Size = new Size(450, 625);
            this.gPanel3.TabIndex = 9;
            // 
            // imgRightImg
            // 
            this.imgRightImg.Location = new Point(100, 90);
            this.imgRightImg.Name = "imgRightImg";
            this.imgRightImg.Size = new Size(250, 535);
            this.imgRightImg.SkinName = "imgPhoneConnected";
            // 
            // pnlProgressBkg
            // 
            this.pnlProgressBkg.GControls.Add(this.imgBigJuhua);
            this.pnlProgressBkg.GControls.Add(this.lbPercent);
            this.pnlProgressBkg.Location = new Point(514, 110);
            this.pnlProgressBkg.Name = "pnlProgressBkg";
            this.pnlProgressBkg.Size = new Size(36, 36);
            this.pnlProgressBkg.TabIndex = 10;
            this.pnlProgressBkg.Visible = false;
            // 
            // imgBigJuhua
            // 
            this.imgBigJuhua.Location = new Point(0, 0);
            this.imgBigJuhua.Name = "imgBigJuhua";
            this.imgBigJuhua.Size = new Size(36, 36);
            this.imgBigJuhua.SkinName = "BigJuhuaImg";
            // 
            // lbPercent
            // 
            this.lbPercent.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lbPercent.ForeColor = Color.FromArgb(13, 162, 234);
            this.lbPercent.Location = new Point(1, 9);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new Size(34, 17);
            this.lbPercent.Text = "12%";
            this.lbPercent.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnWipeStop
            // 
            this.btnWipeStop.Location = new Point(70, 423);
            this.btnWipeStop.Name = "btnWipeStop";
            this.btnWipeStop.Size = new Size(115, 32);
            this.btnWipeStop.Text = "Stop";
            this.btnWipeStop.Click += new EventHandler(this.StopClick);
            // 
            // btnWipingBack
            // 
            this.btnWipingBack.BackgroundSkin = "BackButton";
            this.btnWipingBack.Location = new Point(20, 582);
            this.btnWipingBack.Name = "btnWipingBack";
            this.btnWipingBack.Size = new Size(32, 32);
            this.btnWipingBack.Visible = false;
            this.btnWipingBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // lbWipeWarning
            // 
            this.lbWipeWarning.Font = new Font("Tahoma", 8.5F);
            this.lbWipeWarning.ForeColor = Color.FromArgb(88, 88, 88);
            this.lbWipeWarning.Location = new Point(67, 153);
            this.lbWipeWarning.Name = "lbWipeWarning";
            this.lbWipeWarning.Size = new Size(480, 35);
            this.lbWipeWarning.TabIndex = 12;
            this.lbWipeWarning.Text = "擦除时请勿断开设备，以免对设备造成伤害.";
            // 
            // lkWhyEraseFailed
            // 
            this.lkWhyEraseFailed.ActiveLinkColor = Color.FromArgb(13, 162, 234);
            this.lkWhyEraseFailed.Font = new Font("Tahoma", 9F);
            this.lkWhyEraseFailed.ForeColor = Color.FromArgb(13, 162, 234);
            this.lkWhyEraseFailed.LinkColor = Color.FromArgb(13, 162, 234);
            this.lkWhyEraseFailed.Location = new Point(242, 583);
            this.lkWhyEraseFailed.Name = "lkWhyEraseFailed";
            this.lkWhyEraseFailed.Size = new Size(308, 23);
            this.lkWhyEraseFailed.TabIndex = 15;
            this.lkWhyEraseFailed.TabStop = true;
            this.lkWhyEraseFailed.Text = "Why erased failed?";
            this.lkWhyEraseFailed.TextAlign = ContentAlignment.BottomRight;
            this.lkWhyEraseFailed.VisitedLinkColor = Color.FromArgb(13, 162, 234);
            this.lkWhyEraseFailed.LinkClicked += new GLinkLabelLinkClickedEventHandler(this.lkWipeFailFAQ_LinkClicked);
            // 
            // pnlEraseContainer
            // 
            this.pnlEraseContainer.Location = new Point(70, 197);
            this.pnlEraseContainer.Name = "pnlEraseContainer";
            this.pnlEraseContainer.Padding = new Padding(0, 5, 0, 5);
            this.pnlEraseContainer.ScrollBars = GScrollBars.None;
            this.pnlEraseContainer.Size = new Size(480, 190);
            // 
            // ConfirmPage
            // 
            this.ConfirmPage.Location = new Point(0, 0);
            this.ConfirmPage.Name = "ConfirmPage";
            this.ConfirmPage.Size = new Size(1070, 625);
            this.ConfirmPage.TabStop = false;
            // 
            // WipingControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.GControls.Add(this.wizardControlErase);
            this.Name = "WipingControl";
            this.Size = new Size(1070, 625);
            ((ISupportInitialize)(this.wizardControlErase)).EndInit();
            this.wizardControlErase.ResumeLayout(false);
            this.WipingPage.ResumeLayout(false);
            this.WipingPage.PerformLayout();
            ((ISupportInitialize)(this.gImage1)).EndInit();
            ((ISupportInitialize)(this.imgLine)).EndInit();
            this.gPanel3.ResumeLayout(false);
            ((ISupportInitialize)(this.imgRightImg)).EndInit();
            this.pnlProgressBkg.ResumeLayout(false);
            ((ISupportInitialize)(this.imgBigJuhua)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
