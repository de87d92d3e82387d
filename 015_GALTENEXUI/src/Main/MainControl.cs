/*
 * Drives the main screen of a device-erase front end. It finds attached phones, picks one to
 * connect and switches pages inside one page control as the connection moves forward. A scan, or a
 * device insert or remove event, calls FindNeedConnectedDevice, which passes a device list to
 * ShowPage. ShowPage then shows a picker or the welcome page, or makes one device current, hooks
 * its connection events and calls StartConnect. Connection events are moved onto the UI thread
 * with SafeBeginInvoke before any page is touched, and every handler reads the static
 * MainForm.CurrentDevice plus the isConnecting and hasShowMultiPage flags, which ShowPage resets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZALRELIN;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Management;

using WUL.Ctrls;

using Syromex.Applications;
using Syromex.Common.SupportCenter;
using Syromex.DrFone.Common;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.USBDebugGuide;

using GALTENEX.Strings;
using GALTENEX.UI.Android;
using GALTENEX.UI.Android.FullErase;
using GALTENEX.UI.Connection;
using GALTENEX.UI.iOSErase;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Main
{
	/// <summary>
	/// Hosts every page of the main flow in mainPageControl, creating most pages on first use and
	/// reusing them afterwards. It implements IMainLisener, and the Android and iOS start pages
	/// receive this instance in their constructors.
	/// </summary>
	[ToolboxItem(true)]
	public class MainControl : GUserControl, IMainLisener
	{
		/// <summary>
		/// Names the screens ShowPageByType can switch to. Each value maps to one page field;
		/// DeviceReplug shows setupSleepPage, and ConnectFail picks the Android or iOS failure page
		/// by the current device's platform.
		/// </summary>
		public enum PageType
		{ Welcome, ConnectingDevice, ConnectFail, RecoverryOrDFUMode, 
			PasswordConfirm, IOSAuthorizeConfirm, AndroidAuthConfirm, NoDeviceDetected, DeviceReplug}

        /// <summary>
        /// Rebuilt for each new device: ShowPage disposes it through DisposePages and the
        /// ConnectingDevice case creates it again, so its animation and progress start fresh.
        /// </summary>
        private ConnectingPage connectingPage = null;
        private DeviceWelcomePage welcomePage = null;

        /// <summary>
        /// Keeps StartConnect from calling BeginConnect a second time while a connect is running.
        /// StartConnect sets it; ShowPage and OnRetryConnected clear it.
        /// </summary>
        private bool isConnecting = false;
        private IOSPasswordPage iosPswPage = null;
        private IOSTrustPage iosTrustPage = null;
        private AndroidAuthorizedPage androidConnectAuthPage = null;
        /// <summary>
        /// Recreated by every ShowPage call with more than one device, because the page is built
        /// from the device list.
        /// </summary>
        private MultiDeviceSelectPage multiDevNewPage = null;

        /// <summary>
        /// Failure pages are per platform and kept for reuse once created; both route their retry
        /// to OnRetryConnected.
        /// </summary>
        private IOSConnectFailedPage iosFailedPage = null;
        private AndroidConnectFailedPage androidFailedPage = null;
        private RecoveryPage dfuPage = null;
        private NoDeviceDetectedPage noDevicePage = null;

        private USBDebugMainPage androidUsbDebugPage = null;
        private SetupSleepMainPage setupSleepPage = null;
        /// <summary>
        /// Replaced on every OffDaemonService step, because its constructor takes the device's USB
        /// vendor id and manufacturer.
        /// </summary>
        private InstallDeamonMainPage installDeamonPage = null;
        
        /// <summary>
        /// Rebuilt by each ShowDefaultConnectedPage call for a non-Android device. Before it is
        /// replaced, the previous instance is asked for its RebootingIOSDevicePsn.
        /// </summary>
        private IOSStartPage iosStartPage;
        private AndroidStartPage androidStartPage;
        private IAsyncTask connectTask = null;
        /// <summary>
        /// True while the multi-device picker is shown. While it is set, OnDeviceInserted and
        /// OnDeviceRemoved rerun selection on every change so the picker's list stays current.
        /// Choosing a device clears it.
        /// </summary>
        private bool hasShowMultiPage = false;

        private IContainer components = null;
        private GPageControl mainPageControl;
        private GPanel gPanel1;

		/// <summary>
		/// InitializeComponent must run first, because ShowPageByType adds the welcome page to
		/// mainPageControl, which that method creates.
		/// </summary>
		public MainControl()
		{
			this.InitializeComponent();
			this.ShowPageByType(MainControl.PageType.Welcome);
		}

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		/// <summary>
		/// Starts an asynchronous scan and passes rescan straight to DeviceManager.ScanDevices.
		/// When the scan completes, OnScanDevices runs the first device selection.
		/// </summary>
		public void ScanDevices(bool rescan)
		{
			Loger.Trace("<SE_Main>: scan devices...");
			DeviceManager.ScanDevices(rescan, new SyncCompletedHandler(this.OnScanDevices), null);
		}

		/// <summary>
		/// Runs its body on the UI thread. The insert and remove handlers are detached during the
		/// first pass so they cannot start a competing selection, then attached again. Detaching
		/// first also keeps them from being registered twice if a scan completes more than once;
		/// removing with a new delegate works because delegate equality compares target and method.
		/// </summary>
		private void OnScanDevices(object sender, SyncCompletedEventArgs e)
		{
			this.SafeBeginInvoke(delegate
			{
                DeviceManager.DeviceInserted -= new DeviceListChangedEventHandler(OnDeviceInserted);
                DeviceManager.DeviceRemoved -= new DeviceListChangedEventHandler(OnDeviceRemoved);
                // Locks the device list's SyncRoot for the whole pass, so code that locks the same
                // object cannot change the list while FindNeedConnectedDevice enumerates it.
                lock (DeviceManager.Devices.SyncRoot)
				{
                    Loger.Trace("<SE_Main>: First find device, Form OnLoad Event");
					FindNeedConnectedDevice();
				}
                DeviceManager.DeviceInserted += new DeviceListChangedEventHandler(OnDeviceInserted);
                DeviceManager.DeviceRemoved += new DeviceListChangedEventHandler(OnDeviceRemoved);
			});
		}
        
        /// <summary>
        /// Find need connected device, if find one device, ShowPage and Connecting
        /// if find more device, asking user witch device to be Erase.
        /// if no device, Show WelcomePage
        /// </summary>
        private void FindNeedConnectedDevice()
        {
            try
            {
                Loger.Trace("<FindNeedConnectedDevice> enter...");
                // A current device that is already online is kept. Its start page is shown again
                // instead of rebuilding the list, so a rescan does not break a live session.
                if (MainForm.CurrentDevice != null)
                {
                    Loger.Trace("<FindNeedConnectedDevice> device is not null...");
                    if (MainForm.CurrentDevice.Connection.IsOnline)
                    {
                        Loger.Trace("<FindNeedConnectedDevice> device is online, show device info page...");
                        this.ShowDefaultConnectedPage();

                        return;
                    }
                }

                Loger.Trace("<SE_Main>: Current Devices count: " + DeviceManager.Devices.Count.ToString());

                // Builds the candidate list. Android devices are appended, iOS devices count only
                // with a non-empty PSN and go to the front, and other platforms are skipped.
                // Scanning Android A, iOS B and iOS C in that order gives [C, B, A].
                List<IMobileDevice> devices = new List<IMobileDevice>();
                foreach (IMobileDevice device in DeviceManager.Devices)
                {
                    switch (device.Connection.DeviceInfo.OSPlatform)
                    {
                        case MobilePlatformID.Android:
                            devices.Add(device);
                            break;
                        case MobilePlatformID.iOS:
                            if (!string.IsNullOrEmpty(device.Connection.DeviceInfo.PSN))
                            {
                                devices.Insert(0, device);
                            }
                            break;
                    }
                }

                Loger.Trace("<SE_Main>: Current connecting Devices count: " + devices.Count.ToString());

                // Cleared before every pass and set again only when the picker is shown, so the
                // flag matches the page chosen here.
                hasShowMultiPage = false;
                if (devices.Count > 0)
                {
                    if (devices.Count > 1)
                    {
                        hasShowMultiPage = true;
                        // Several candidates open the picker. No device is current until the user
                        // picks one, which reaches multiNewPage_DeviceItemClickEvent.
                        this.ShowPage(devices.ToArray());
                        MainForm.CurrentDevice = null;
                    }
                    else
                    {
                        Loger.Trace("<SE_Main>: Current Connect Device：" + devices[0].DeviceInfo.CustomName);

                        IMobileDevice host = devices[0];
                        // A single candidate is connected straight away without asking the user.
                        this.ShowPage(new IMobileDevice[] { host });
                    }
                }
                else
                {
                    Loger.Trace("<SE_Main>: No device can connect, show welcomepage");
                    // Null makes ShowPage close other open forms and show the welcome page.
                    ShowPage(null);
                    MainForm.CurrentDevice = null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failing pass does not propagate out
                // of the queued UI callback.
                Loger.Trace("FindNeedConnectedDevice: " + ex.Message);
                Loger.Trace(ex.StackTrace);
            }
        }

        /// <summary>
        /// Work is queued with SafeBeginInvoke to run on the UI thread. Removing the current device
        /// clears it and selects again from what is still attached; while the picker is up, any
        /// removal also reruns selection. The two checks are independent, and both can queue a
        /// pass.
        /// </summary>
        private void OnDeviceRemoved(IMobileDevice device)
        {
            Loger.Trace("<OnDeviceRemoved>: Have a device Removed:" + device.Connection.DeviceInfo.PSN);
            if(MainForm.CurrentDevice != null && MainForm.CurrentDevice == device)
            {
                this.SafeBeginInvoke(delegate
                {
                    MainForm.CurrentDevice = null;
                    this.FindNeedConnectedDevice();
                });
            }
            if (hasShowMultiPage)
            {
                this.SafeBeginInvoke(delegate
                {
                    this.FindNeedConnectedDevice();
                });
            }
        }

        /// <summary>
        /// A new device triggers selection only when nothing is current or the picker is showing.
        /// Plugging in a second phone therefore does not interrupt the current device's connection
        /// or session.
        /// </summary>
        private void OnDeviceInserted(IMobileDevice device)
        {
            Loger.Trace("<SE_Main>: have a device Insert, start connect, PSN_" + device.Connection.DeviceInfo.PSN);
            
            if (MainForm.CurrentDevice == null || hasShowMultiPage)
            {
                this.SafeBeginInvoke(delegate
                {
                    this.FindNeedConnectedDevice();
                });
            }
        }

        /// <summary>
        /// The picker hands back the chosen device. The flag is cleared first so later insert and
        /// remove events stop rerunning selection, then the device goes through ShowPage's
        /// single-device branch.
        /// </summary>
        private void multiNewPage_DeviceItemClickEvent(IMobileDevice clickedDev)
        {
            Loger.Trace("<SE_MainControl>: user select curDevice Connecting...");
            hasShowMultiPage = false;
            this.ShowPage(new IMobileDevice[] { clickedDev });
        }

		/// <summary>
		/// Handles a new device list: null shows the welcome page, more than one element shows the
		/// picker, and otherwise the first element becomes MainForm.CurrentDevice and is connected.
		/// Every call first clears the current device and isConnecting and disposes the connecting
		/// page, so nothing from the previous device carries over.
		/// </summary>
		public void ShowPage(IMobileDevice[] usbDevices)
		{
            Loger.Trace("<ShowPage> enter...");

            MainForm.CurrentDevice = null;
            isConnecting = false;
			this.DisposePages();

            if (usbDevices != null &&  usbDevices.Length > 1)
            {
                Loger.Trace("<ShowPage> multi devices...");
                // An existing picker is unhooked, removed and disposed before a new one is built
                // for the fresh list. This keeps one picker in the page control and makes its
                // click handler fire once.
                if (this.multiDevNewPage != null)
                {
                    this.mainPageControl.GControls.Remove(this.multiDevNewPage);
                    this.multiDevNewPage.DeviceItemClickHandler -= this.multiNewPage_DeviceItemClickEvent;
                    this.multiDevNewPage.Dispose();
                    this.multiDevNewPage = null;
                }
                this.multiDevNewPage = new MultiDeviceSelectPage(usbDevices);
                this.multiDevNewPage.DeviceItemClickHandler += this.multiNewPage_DeviceItemClickEvent;
                this.mainPageControl.GControls.Add(this.multiDevNewPage);

                this.mainPageControl.ActivePage = this.multiDevNewPage;
            }
            else if (usbDevices == null)
            {
                Loger.Trace("<ShowPage> no device, show welcomepage...");
                MainForm.CurrentDevice = null;
                this.ActiveConnectBtn();
            }
            else
            {
                MainForm.CurrentDevice = usbDevices[0];
                Loger.Trace("<SE_MainCtrl>: Start a new device's Wipe journey...");

                // Each handler is removed before it is added, so showing the same device again
                // does not register it twice. A double registration would update the pages twice
                // per connection event.
                MainForm.CurrentDevice.Connection.BeginConnected -= new DeviceConnectingEventHandler(OnBeginConnect);
                MainForm.CurrentDevice.Connection.EndConnected -= new DeviceConnectingEventHandler(OnDeviceEndConnected);
                MainForm.CurrentDevice.Connection.ConnectStepChanged -= new ConnectionStepChangedEventHandler(this.ConnectStepChanged);
                MainForm.CurrentDevice.Connection.Connected -= new EventHandler(OnDeviceConnected);

                MainForm.CurrentDevice.Connection.BeginConnected += new DeviceConnectingEventHandler(OnBeginConnect);
                MainForm.CurrentDevice.Connection.EndConnected += new DeviceConnectingEventHandler(OnDeviceEndConnected);
                MainForm.CurrentDevice.Connection.ConnectStepChanged += new ConnectionStepChangedEventHandler(this.ConnectStepChanged);
                MainForm.CurrentDevice.Connection.Connected += new EventHandler(OnDeviceConnected);

                // The handlers are attached before StartConnect so that events raised once the
                // connect begins reach this control.
                this.StartConnect();
            }
		}

        /// <summary>
        /// Does nothing without a current device. An online device goes straight to its start page.
        /// Otherwise a connect starts only if neither this control nor the connection reports one
        /// in progress, so repeated calls during a connect are ignored.
        /// </summary>
        private void StartConnect()
        {
            if(MainForm.CurrentDevice == null)
            {
                return;
            }

            Loger.Trace("<SE_MainCtrl>: StartConnect(),curPlatform: Android");
            if (MainForm.CurrentDevice.Connection.IsOnline)
            {
                ShowDefaultConnectedPage();
            }
            else if (!isConnecting &&
                MainForm.CurrentDevice.Connection.Status != DeviceConnectionStatus.Connecting)
            {
                // Analytics for the attempt are sent before it starts, one event per tracker
                // method.
                GATracker.Instance.TrackEvent("Connect_Behaviour", MainForm.CurrentDeivceIsAndroid ? "Connect_Android_Status" : "Connect_iOS_Status", "StartConnect");
                GATracker.Instance.WSTrackEvent("Do_Erase_Connect", MainForm.CurrentDeivceIsAndroid ? "Connect_Android" : "Connect_iOS");

                // Set before BeginConnect, so a StartConnect call reached during the connect
                // already sees one in progress.
                isConnecting = true;
                IAsyncTask task = MainForm.CurrentDevice.Connection.BeginConnect(DeviceConnectionToStatus.Connected,
                                                                    this.ContainerHandle);
                // Detaching first means ConnectingProgressChanged is attached to the returned task
                // only once.
                task.ProgressChanged -= this.ConnectingProgressChanged;
                task.ProgressChanged += this.ConnectingProgressChanged;
            }
        }

		/// <summary>
		/// Moves the progress update to the UI thread. The null check covers a connecting page that
		/// a later ShowPage disposed before the queued call ran.
		/// </summary>
		private void ConnectingProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.SafeBeginInvoke(delegate
			{
				if (this.connectingPage != null)
				{
                    this.connectingPage.UpdateProgress(e.ProgressPercentage);
				}
			});
		}

        /// <summary>
        /// device connecting begin
        /// </summary>
        private void OnBeginConnect(object sender, DeviceConnectingEventArgs e)
        {
            try
            {
                this.SafeBeginInvoke(() =>
                {
                    // ShowPageByType must run before UpdateCurStatus, because it creates
                    // connectingPage after ShowPage has disposed it. The status text is
                    // MainConstant.ConnectingWhoPhoneStr with the device's display name as {0}.
                    string cn = string.Format(MainConstant.ConnectingWhoPhoneStr,
                                            MainForm.CurrentDevice.DeviceInfo.DisplayName);
                    this.ShowPageByType(PageType.ConnectingDevice);
                    connectingPage.UpdateCurStatus(cn);
                });
            }
            catch (Exception ex)
            {
                Loger.Trace("<SE_MainControl> OnBeginConnect: " + ex.Message);
                Loger.Trace("<SE_MainControl> " + ex.StackTrace);
            }
        }

        /// <summary>
        /// device connecting finished
        /// </summary>
        private void OnDeviceEndConnected(object sender, DeviceConnectingEventArgs e)
        {
            // Any end status other than Connected shows the failure page for the device's
            // platform. Success needs no page change here; OnDeviceConnected and the connecting
            // page's animation handle it.
            this.SafeBeginInvoke(() =>
            {
                if (e.Status != DeviceConnectionStatus.Connected)
                {
                    ShowPageByType(PageType.ConnectFail);
                }
            });

            // Analytics run at once on the event's own thread, not in the queued delegate, and
            // read the current device at that moment.
            this.TrackConnect(MainForm.CurrentDevice, MainForm.CurrentDeivceIsAndroid, e);
        }

        private void ConnectStepChanged(object sender, ConnectionStepChangedEventArgs e)
        {
            // Forwards the event to OnConnectStepChanged through SafeBeginInvoke, so page changes
            // happen on the UI thread.
            this.SafeBeginInvoke(new ConnectionStepChangedEventHandler(OnConnectStepChanged), sender, e);
        }

        private void OnConnectStepChanged(object sender, ConnectionStepChangedEventArgs e)
        {
            try
            {
                // ShowPage can clear the device between the event being queued and this method
                // running; the step is then dropped.
                if (MainForm.CurrentDevice == null)
                {
                    return;
                }
                string tip = "<SE_MainControl> StepChanged: {0} - {1} - {2}";
                Loger.Trace(string.Format(tip, e.Step.ToString(), e.Name, e.ValueName));

                try
                {
                    IMobileDevice mobileDev = MainForm.CurrentDevice;
                    string name = mobileDev.DeviceInfo.DisplayName;
                    // Each step maps to a page. The replug, USB-debugging and daemon steps first
                    // compare and set Connection.TipStatus, so repeated events for one step switch
                    // pages only once until the tip status changes.
                    switch (e.Step)
                    {
                        // Updates and activates connectingPage directly rather than through
                        // ShowPageByType, so no page is created here.
                        case ConnectionStep.StartConnect:
                            string cn = string.Format(MainConstant.ConnectingWhoPhoneStr, name);
                            this.connectingPage.UpdateCurStatus(cn);
                            this.mainPageControl.ActivePage = this.connectingPage;
                            break;
                        // The authorization prompt depends on platform: iOS shows the trust page,
                        // and every other platform shows the Android authorization page.
                        case ConnectionStep.EnsureAuthorization:
                            if (mobileDev.DeviceInfo.OSPlatform == MobilePlatformID.iOS)
                            {
                                ShowPageByType(PageType.IOSAuthorizeConfirm);
                            }
                            else
                            {
                                ShowPageByType(PageType.AndroidAuthConfirm);
                            }
                            break;
                        case ConnectionStep.EnsurePassword:
                            ShowPageByType(PageType.PasswordConfirm);
                            break;
                        // Only iOS treats this step as a failure: it shows the failure page and
                        // cancels the connection and any stored connect task. Other platforms keep
                        // the current page.
                        case ConnectionStep.WaitingForConnect:
                            if (mobileDev.DeviceInfo.OSPlatform == MobilePlatformID.iOS)
                            {
                                ShowPageByType(PageType.ConnectFail);
                                mobileDev.Connection.CancelConnect();
                                if (this.connectTask != null)
                                {
                                    this.connectTask.Cancel();
                                }
                            }
                            break;
                        // Shows setupSleepPage. When the connection is also in the UnAuthorized
                        // state, the pending connection and any stored task are cancelled.
                        case ConnectionStep.EnsureDeviceReplugged:
                            if (mobileDev.Connection.TipStatus != DeviceConnectionTipStatus.SugReplug)
                            {
                                mobileDev.Connection.TipStatus = DeviceConnectionTipStatus.SugReplug;
                                this.ShowPageByType(PageType.DeviceReplug);
                                if (mobileDev.Connection.Status == DeviceConnectionStatus.UnAuthorized)
                                {
                                    mobileDev.Connection.CancelConnect();
                                    if (this.connectTask != null)
                                    {
                                        this.connectTask.Cancel();
                                    }
                                }
                            }
                            break;
                        case ConnectionStep.SetupUsbDebugMode:
                            if (mobileDev.Connection.TipStatus != DeviceConnectionTipStatus.GoToSetupUsbDebug)
                            {
                                mobileDev.Connection.TipStatus = DeviceConnectionTipStatus.GoToSetupUsbDebug;
                                string manufacture = string.Empty;

                                if (MainForm.CurrentDevice != null && MainForm.CurrentDevice.DeviceInfo != null)
                                {
                                    manufacture = MainForm.CurrentDevice.DeviceInfo.Manufacturer;
                                }

                                // The guide page is created once, with its FAQ and Next button
                                // hidden. Later visits reuse it and only switch the guide to the
                                // current manufacturer.
                                if (androidUsbDebugPage == null)
                                {
                                    androidUsbDebugPage = new USBDebugMainPage(manufacture, false);
                                    this.androidUsbDebugPage.FAQHidden = true;
                                    this.androidUsbDebugPage.NextButtonVisible = false;
                                    this.mainPageControl.Pages.Add(androidUsbDebugPage);
                                }
                                else
                                {
                                    this.androidUsbDebugPage.ShowGuideByBrand(manufacture);
                                }

                                this.mainPageControl.ActivePage = androidUsbDebugPage;
                            }
                            break;
                        case ConnectionStep.OffDaemonService:
                            if (mobileDev.Connection.TipStatus != DeviceConnectionTipStatus.CloseDaemon)
                            {
                                mobileDev.Connection.TipStatus = DeviceConnectionTipStatus.CloseDaemon;
                                // manufacture and vid stay empty and 0 when the device has no
                                // DeviceInfo. The vid is read from the connection's device info
                                // after casting it to IUSBDeviceBaseInfo.
                                string manufacture = string.Empty;
                                int vid = 0;

                                if (mobileDev != null && mobileDev.DeviceInfo != null)
                                {
                                    manufacture = mobileDev.DeviceInfo.Manufacturer;
                                    vid = (mobileDev.Connection.DeviceInfo as IUSBDeviceBaseInfo).DeviceNode.VID;
                                }

                                // Any earlier daemon page is removed, so the new one is built with
                                // this device's vendor id and manufacturer.
                                if (installDeamonPage != null)
                                {
                                    mainPageControl.Pages.Remove(installDeamonPage);
                                    installDeamonPage = null;
                                }

                                if (installDeamonPage == null)
                                {
                                    installDeamonPage = new InstallDeamonMainPage(vid, manufacture);
                                    this.mainPageControl.Pages.Add(installDeamonPage);
                                }
                                this.mainPageControl.ActivePage = installDeamonPage;
                            }
                            break;
                        // No page change for this step; the current page stays active.
                        case ConnectionStep.WaitForDaemonRestart:
                            break;
                    }
                }
                catch (Exception innerEx)
                {
                    // Step errors are logged under their own tag, so the outer catch only sees
                    // failures of the logging and the null check.
                    Loger.Trace(innerEx.Message, "OnSafeConnectStepChanged");
                    Loger.Trace(innerEx.StackTrace);
                }
            }
            catch (Exception ex)
            {
                Loger.Trace("<SE_MainCtrl> OnConnectStepChanged: " + ex.Message);
                Loger.Trace("<SE_MainCtrl> OnConnectStepChanged: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Success here only starts an animation: the connecting page shows its connected GIF, and
        /// its AnimationFinish event later calls ShowDefaultConnectedPage. The online check skips
        /// this if the device went offline or was cleared first.
        /// </summary>
        private void OnDeviceConnected(object sender, EventArgs e)
        {
            Loger.Trace("<SE_MainCtrl>: Connect Success, start load devinfo");
            if(MainForm.CurrentDevice != null && MainForm.CurrentDevice.Connection.IsOnline)
            {
                this.SafeBeginInvoke(() =>
                {
                    try
                    {
                        connectingPage.ShowConnentedGIF();
                    }
                    catch (Exception ex)
                    {
                        Loger.Trace("<SE_MainCtrl> Showpage: " + ex.Message);
                        Loger.Trace("<SE_MainCtrl> Showpage: " + ex.StackTrace);
                    }
                });
            }
        }

		/// <summary>
		/// Activates the page for a type. The page is created and registered in mainPageControl the
		/// first time and reused afterwards. EndUpdate sits in finally, so it runs even after the
		/// ConnectFail early return or an exception.
		/// </summary>
		private void ShowPageByType(PageType type, bool isNewDevice = false)
		{
            try
            {
                this.mainPageControl.BeginUpdate();
                switch (type)
                {
                    case PageType.Welcome:
                        if (welcomePage == null)
                        {
                            welcomePage = new DeviceWelcomePage();
                            // The welcome and no-device pages link to each other: FAQ opens the
                            // no-device page, and its Back button returns to welcome.
                            welcomePage.FAQButtonClick += welcomePage_FAQButtonClick;

                            this.mainPageControl.Pages.Add(welcomePage);
                        }

                        this.mainPageControl.ActivePage = welcomePage;
                        
                        break;

                    case PageType.NoDeviceDetected:
                        if (this.noDevicePage == null)
                        {
                            this.noDevicePage = new NoDeviceDetectedPage();
                            this.mainPageControl.Pages.Add(this.noDevicePage);
                            noDevicePage.BackBtnClick += noDevicePage_BackBtnClick;
                        }
                        this.mainPageControl.ActivePage = noDevicePage;
                        break;

                    case PageType.ConnectingDevice:
                        if (this.connectingPage == null)
                        {
                            this.InitOrDisposeConnectingPage(false);
                        }
                        this.mainPageControl.ActivePage = this.connectingPage;
                        break;

                    case PageType.ConnectFail:
                        // Without a current device the platform cannot be read, so nothing is
                        // shown.
                        if (MainForm.CurrentDevice == null)
                        {
                            return;
                        }

                        if (MainForm.CurrentDevice.DeviceInfo.OSPlatform == MobilePlatformID.Android)
                        {
                            if (this.androidFailedPage == null)
                            {
                                this.androidFailedPage = new AndroidConnectFailedPage();
                                // RetryConnect from either failure page goes to OnRetryConnected,
                                // which reconnects the current device.
                                this.androidFailedPage.RetryConnect += this.OnRetryConnected;
                                this.mainPageControl.Pages.Add(this.androidFailedPage);
                            }
                            this.mainPageControl.ActivePage = this.androidFailedPage;
                            // The Android failure page also gets ShowPage after activation; the
                            // iOS page is only activated.
                            this.androidFailedPage.ShowPage();
                        }
                        else
                        {
                            if (this.iosFailedPage == null)
                            {
                                this.iosFailedPage = new IOSConnectFailedPage();
                                this.iosFailedPage.RetryConnect += this.OnRetryConnected;
                                this.mainPageControl.Pages.Add(this.iosFailedPage);
                            }
                            this.mainPageControl.ActivePage = this.iosFailedPage;
                        }
                        break;

                    case PageType.PasswordConfirm:
                        if (this.iosPswPage == null)
                        {
                            this.iosPswPage = new IOSPasswordPage();
                            this.mainPageControl.Pages.Add(this.iosPswPage);
                        }
                        this.mainPageControl.ActivePage = this.iosPswPage;
                        break;

                    case PageType.IOSAuthorizeConfirm:
                        if (this.iosTrustPage == null)
                        {
                            this.iosTrustPage = new IOSTrustPage();
                            this.mainPageControl.Pages.Add(this.iosTrustPage);
                        }
                        this.mainPageControl.ActivePage = this.iosTrustPage;
                        break;

                    case PageType.AndroidAuthConfirm:
                        if (this.androidConnectAuthPage == null)
                        {
                            this.androidConnectAuthPage = new AndroidAuthorizedPage();
                            this.mainPageControl.Pages.Add(this.androidConnectAuthPage);
                        }
                        // ActivePage is reassigned only when another page is active, so a repeated
                        // step does not switch again.
                        if (this.mainPageControl.ActivePage != this.androidConnectAuthPage)
                        {
                            this.mainPageControl.ActivePage = this.androidConnectAuthPage;
                        }
                        break;

                    case PageType.RecoverryOrDFUMode:
                        if (dfuPage == null)
                        {
                            dfuPage = new RecoveryPage();
                            this.mainPageControl.Pages.Add(this.dfuPage);
                        }
                        this.mainPageControl.ActivePage = this.dfuPage;
                        break;

                    case PageType.DeviceReplug:
                        if (this.setupSleepPage == null)
                        {
                            this.setupSleepPage = new SetupSleepMainPage();
                            this.mainPageControl.Pages.Add(this.setupSleepPage);
                        }
                        this.mainPageControl.ActivePage = this.setupSleepPage;
                        break;
                    // Every PageType value has its own case, so this fallback runs only for a
                    // value outside the enum. It shows the welcome page, which is null if it was
                    // never created.
                    default:
                        this.mainPageControl.ActivePage = this.welcomePage;
                        break;
                }
            }
            catch (Exception ex)
            {
                Loger.Trace("<SE_MainCtrl> Showpage: " + ex.Message);
                Loger.Trace("<SE_MainCtrl> Showpage: " + ex.StackTrace);
            }
            finally
            {
                this.mainPageControl.EndUpdate();
            }
		}

        private void welcomePage_FAQButtonClick(object sender, EventArgs e)
        {
            this.ShowPageByType(PageType.NoDeviceDetected);
        }

        private void noDevicePage_BackBtnClick(object sender, EventArgs e)
        {
            this.ShowPageByType(PageType.Welcome);
        }

		/// <summary>
		/// With onlyDispose true this only tears down the current connecting page; with false it
		/// also builds a fresh one. The old page is unhooked, removed and disposed before the field
		/// is cleared, so its AnimationFinish no longer reaches this control.
		/// </summary>
		private void InitOrDisposeConnectingPage(bool onlyDispose)
		{
            if (this.connectingPage != null)
            {
                this.mainPageControl.Pages.Remove(this.connectingPage);
                this.connectingPage.AnimationFinish -= this.connectingPage_AnimationFinish;

                this.connectingPage.Dispose();
                this.connectingPage = null;
            }
            if (onlyDispose)
            {
                return;
            }

            this.connectingPage = new ConnectingPage();
			this.connectingPage.AnimationFinish += this.connectingPage_AnimationFinish;
			this.mainPageControl.Pages.Add(this.connectingPage);
		}

		/// <summary>
		/// Raised when the connecting page's animation ends, after ShowConnentedGIF in
		/// OnDeviceConnected. This is the step that leaves the connecting screen.
		/// </summary>
		private void connectingPage_AnimationFinish(object sender, EventArgs e)
		{
			Loger.Trace("<SE> connect Animate finish");
			this.ShowDefaultConnectedPage();
		}

		/// <summary>
		/// Needs MainForm.CurrentDevice to be set. Android gets a start page created once, with
		/// Ready called on each visit; every other platform gets a rebuilt iOS start page.
		/// </summary>
		private void ShowDefaultConnectedPage()
		{
			if (MainForm.CurrentDevice.DeviceInfo.OSPlatform == MobilePlatformID.Android)
			{
                if (androidStartPage == null)
                {
                    this.androidStartPage = new AndroidStartPage(this);
                    this.mainPageControl.Pages.Add(androidStartPage);
                }
                this.mainPageControl.ActivePage = androidStartPage;
                androidStartPage.Ready();
            }
			else
			{
                // The old page's rebooting PSN is compared with the current device's PSN, and the
                // constructor flag is true when they differ. With no earlier page psn stays empty,
                // so any device reporting a PSN gets true; if the old page reported this device's
                // PSN, the flag is false.
                string psn = string.Empty;
                if(iosStartPage != null)
                {
                    psn = iosStartPage.RebootingIOSDevicePsn;
                    mainPageControl.Pages.Remove(iosStartPage);
                    iosStartPage = null;
                }

                this.iosStartPage = new IOSStartPage(this, psn != MainForm.CurrentDevice.Connection.DeviceInfo.PSN);
                this.mainPageControl.Pages.Add(iosStartPage);

                this.mainPageControl.ActivePage = iosStartPage;
			}
		}

        /// <summary>
        /// ChangeListenerState when using phone or other's software
        /// </summary>
        public void ChangeListenerState(bool isSuspended)
        {
            System.Diagnostics.Trace.WriteLine("<MainControl> ChangeListenerState: " + isSuspended.ToString());
            // Both handlers are always detached first, so no handlers are attached while
            // suspended. Resuming then registers each handler exactly once.
            DeviceManager.DeviceInserted -= new DeviceListChangedEventHandler(OnDeviceInserted);
            DeviceManager.DeviceRemoved -= new DeviceListChangedEventHandler(OnDeviceRemoved);
            if (!isSuspended)
            {
                DeviceManager.DeviceInserted += new DeviceListChangedEventHandler(OnDeviceInserted);
                DeviceManager.DeviceRemoved += new DeviceListChangedEventHandler(OnDeviceRemoved);
                // On resume, a missing or offline current device sends the screen back to welcome
                // and starts a full rescan, which selects a device again.
                if (MainForm.CurrentDevice == null || !MainForm.CurrentDevice.Connection.IsOnline)
                {
                    this.mainPageControl.ActivePage = this.welcomePage;
                    ScanDevices(true);
                }
            }
        }

        /// <summary>
        /// The retry is ignored when no device is current or the device is already online.
        /// isConnecting is cleared because the earlier StartConnect left it set; otherwise
        /// StartConnect would skip the new attempt.
        /// </summary>
        private void OnRetryConnected(object sender, EventArgs e)
        {
            try
            {
                if (MainForm.CurrentDevice != null)
                {
                    if (MainForm.CurrentDevice.Connection.IsOnline)
                    {
                        return;
                    }
                    isConnecting = false;
                    this.StartConnect();
                }
            }
            catch (Exception ex)
            {
                Loger.Trace("<SE_MainCtrl>: Retry Connect:  " + ex.Message);
                Loger.Trace("<SE_MainCtrl>: Retry Connect:  " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Closes every open form except MainForm and SupportCenterForm, then shows the welcome
        /// page.
        /// </summary>
        private void ActiveConnectBtn()
        {
            Loger.Trace("<SE_MainCtrl>: ActiveConnectBtnt");
            try
            {
                // The open forms are copied into an array first, because closing a form removes it
                // from Application.OpenForms and changing that collection during enumeration would
                // fail.
                Form[] childForms = new Form[Application.OpenForms.Count];
                Application.OpenForms.CopyTo(childForms, 0);
                foreach (Form item in childForms)
                {
                    if (item != null && !item.IsDisposed && !(item is MainForm) && !(item is SupportCenterForm))
                    {
                        item.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while closing forms is logged, and the welcome page is still shown.
                Loger.Trace("<SE_MainCtrl>: ActiveConnectBtnt CloseChildForms Error: " + ex.Message);
            }

            ShowPageByType(PageType.Welcome);
        }

        private void Page_ReportComplted(object sender, EventArgs e)
        {
            Loger.Trace("<SE_MainControl>: Report Complete");
            if (MainForm.CurrentDevice == null ||
                !MainForm.CurrentDevice.Connection.IsOnline)
            {
                Loger.Trace("<SE_MainControl>: Report Complete but device is not online");
                this.ActiveConnectBtn();
                ScanDevices(true);
            }
        }

        /// <summary>
        /// Only the connecting page is disposed; the other pages are kept for reuse. The removal is
        /// wrapped in BeginUpdate and EndUpdate, with EndUpdate in finally.
        /// </summary>
        private void DisposePages()
        {
            Loger.Trace("<SE_MainCtrl>: DisposePages()");
            this.mainPageControl.BeginUpdate();
            try
            {
                this.InitOrDisposeConnectingPage(true);
            }
            finally
            {
                this.mainPageControl.EndUpdate();
            }
        }

        /// <summary>
        /// Sends connect-result analytics. The first event always fires. Device details are sent
        /// only when a device is passed, and Android and iOS report different fields.
        /// </summary>
        private void TrackConnect(IMobileDevice device, bool isAndroidDevice, DeviceConnectingEventArgs e)
        {
            GATracker.Instance.TrackEvent("Connect_Behaviour",
                                            isAndroidDevice ? "Connect_Android_Status" : "Connect_iOS_Status",
                                            "Completed");

            if (device != null)
            {
                string capacity = GetDeviceCapacity(device);
                if (isAndroidDevice)
                {
                    GATracker.Instance.TrackEvent("Device_Info", "Android_DeviceBrand", device.Connection.DeviceInfo.Brand);
                    GATracker.Instance.TrackEvent("Device_Info", "Android_DeviceModel", device.Connection.DeviceInfo.Model);
                    GATracker.Instance.TrackEvent("Device_Info", "Android_SystemVersion", device.Connection.DeviceInfo.OSVersion.ToString());
                    GATracker.Instance.TrackEvent("Device_Info", "Android_IfHaveRoot", device.DeviceInfo.HasRoot ? "1" : "0");
                }
                else
                {
                    string status = string.Empty;
                    // Maps the working mode to a label; any mode not listed leaves the label
                    // empty.
                    switch (device.Connection.DeviceInfo.WorkingMode)
                    {
                        case DeviceWorkingMode.Normal:
                            status = "Normal"; 
                            break;
                        case DeviceWorkingMode.Recovery:
                        case DeviceWorkingMode.RecoveryTypedProductSType:
                            status = "Recovery"; 
                            break;
                        case DeviceWorkingMode.DFU: 
                            status = "DFU"; 
                            break;
                    }

                    GATracker.Instance.TrackEvent("Device_Info", "iOS_Status", status);
                    GATracker.Instance.TrackEvent("Device_Info", "iOS_Type", device.Connection.DeviceInfo.Model);
                    GATracker.Instance.TrackEvent("Device_Info", "iOS_SystemVersion", device.DeviceInfo.OSVersion);
                    GATracker.Instance.TrackEvent("Device_Info", "iOS_Capacity", capacity);
                }

                // Cancelled takes priority in Status: a cancelled attempt reports Cancel whatever
                // its status, otherwise Connected is Success and anything else Fail. Brand and
                // model prefer the connection's info and fall back to DeviceInfo, while the OS
                // version prefers DeviceInfo and falls back to the connection's version.
                GATracker.Instance.WSTrackEvent("Do_Erase_Connect",
                                                isAndroidDevice ? "Connect_Android_Done" : "Connect_iOS_Done",
                                                new Dictionary<string, string>
                                                        {
                                                            {
                                                                "Status",
                                                                e.Cancelled ? "Cancel" :
                                                                e.Status == DeviceConnectionStatus.Connected ? "Success" : "Fail" 
                                                            },
                                                            {
                                                                "DeviceBrand",
                                                                !string.IsNullOrEmpty(device.Connection.DeviceInfo.Brand) ? 
                                                                     device.Connection.DeviceInfo.Brand : device.DeviceInfo.Brand
                                                            },
                                                            {
                                                                "DeviceMode", 
                                                                !string.IsNullOrEmpty(device.Connection.DeviceInfo.Model) ? 
                                                                    device.Connection.DeviceInfo.Model : device.DeviceInfo.Model
                                                            },
                                                            {
                                                                "SystemVersion",
                                                                !string.IsNullOrEmpty(device.DeviceInfo.OSVersion) ? 
                                                                    device.DeviceInfo.OSVersion : device.Connection.DeviceInfo.OSVersion.ToString()
                                                            },
                                                            {
                                                                "Capacity", 
                                                                capacity
                                                            }
                                                        });

                // This event judges success by whether the connection is online now, not by the
                // event's status.
                if (device.Connection.IsOnline)
                {
                    GATracker.Instance.TrackEvent("Connect_Behaviour",
                                                    isAndroidDevice ? "Connect_Android_Completed" : "Connect_iOS_Completed",
                                                    "Success");
                }
                else
                {
                    GATracker.Instance.TrackEvent("Connect_Behaviour",
                                                    isAndroidDevice ? "Connect_Android_Completed" : "Connect_iOS_Completed",
                                                    "Fail");
                }
            }
        }

        /// <summary>
        /// Adds the internal and card totals, divides down to whole GiB with truncation, then
        /// rounds up to the next common size. For example, 120 GiB gives "128GB", 64.9 GiB
        /// truncates to 64 and gives "64GB", anything above 256 gives "512GB", and under 1 GiB
        /// gives "0GB".
        /// </summary>
        private string GetDeviceCapacity(IMobileDevice device)
        {
            long deviceCapacity = (device.StorageInfos.Memory.Total + device.StorageInfos.Card.Total) / 1024 / 1024 / 1024;
            string capacity = string.Empty;
            if (deviceCapacity > 256)
            {
                capacity = "512GB";
            }
            else if (deviceCapacity > 128)
            {
                capacity = "256GB";
            }
            else if (deviceCapacity > 64)
            {
                capacity = "128GB";
            }
            else if (deviceCapacity > 32)
            {
                capacity = "64GB";
            }
            else if (deviceCapacity > 16)
            {
                capacity = "32GB";
            }
            else if (deviceCapacity > 8)
            {
                capacity = "16GB";
            }
            else if (deviceCapacity > 4)
            {
                capacity = "8GB";
            }
            else if (deviceCapacity > 0)
            {
                capacity = "4GB";
            }
            else
            {
                capacity = "0GB";
            }

            return capacity;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: mainPageControl fills gPanel1, which fills this control, all at a
        /// 1130×625 design size scaled by DPI. Children are added inside the BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout brackets, so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPageControl = new GPageControl();
            this.gPanel1 = new GPanel();
            ((ISupportInitialize)(this.mainPageControl)).BeginInit();
            this.gPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPageControl
            // 
            this.mainPageControl.Dock = DockStyle.Fill;
            this.mainPageControl.Location = new Point(0, 0);
            this.mainPageControl.Name = "mainPageControl";
            this.mainPageControl.Size = new Size(1130, 625);
            this.mainPageControl.TabStop = false;
            // 
            // gPanel1
            // 
            this.gPanel1.Dock = DockStyle.Fill;
            this.gPanel1.GControls.Add(this.mainPageControl);
            this.gPanel1.Location = new Point(0, 0);
            this.gPanel1.Name = "gPanel1";
            this.gPanel1.Size = new Size(1130, 625);
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.GControls.Add(this.gPanel1);
            this.Name = "MainControl";
            this.Size = new Size(1130, 625);
            ((ISupportInitialize)(this.mainPageControl)).EndInit();
            this.gPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
