/*
 * Hosts the main window of the erase module: the constructor hides the title bar and subscribes to
 * WAF login, license and feature events, and showing the form keeps the machine and display awake,
 * runs PreventSyncSetup and starts a device scan. Device plug and unplug messages reach
 * DeviceManager through the window handle registered in CreateHandle and the WM_DEVICECHANGE case
 * in WndProc. The buy and login buttons and their menu twins share handlers that log GATracker
 * events before opening purchase or login flows. Closing the form drops the keep-awake state and
 * reports how long the module stayed open.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.UI.Utils;
using Syromex.AppFramework.Foundation;
using Syromex.DrFone.Common.GATracker;
using System.Security.Principal;

namespace GALTENEX.UI.Main
{
	public class MainForm : GHostForm
	{
		/// <summary>
		/// Values are flag bits, but SetThreadExecutionState only tests for Continus alone; every
		/// other combination creates a power assertion.
		/// </summary>
		[System.Flags]
		public enum ExecutionFlag : uint
		{
			System = 0x00000001,
			Display = 0x00000002,
			Continus = 0x80000000,
		}
		const int WM_COPYDATA = 0x004A;

		/// <summary>
		/// Static and shared across the process; the buy handler reads it through
		/// CurrentDeivceIsAndroid to choose a purchase id.
		/// </summary>
		public static ZALRELIN.Device.IMobileDevice CurrentDevice;
		/// <summary>
		/// False when no device is set, so a null CurrentDevice falls into the iOS branch of
		/// btnBuyNow_Click.
		/// </summary>
		public static bool CurrentDeivceIsAndroid
		{
			get
			{
				return CurrentDevice != null && CurrentDevice.DeviceInfo.OSPlatform == ZALRELIN.Device.MobilePlatformID.Android;
			}
		}

		/// <summary>
		/// Set in the constructor and read in OnFormClosed to report the session length.
		/// </summary>
		DateTime startTime;

		public MainForm()
		{
			InitializeComponent();
			this.startTime = DateTime.Now;
			this.Icon = GetAppIcon();
			this.HideTitleBar = true;
			// 2012/3/20  must disable skin, or there will appear a line at the top
			this.SkinEnabled = false;
			WAF.MemberLicenseChanged += new EventHandler(OnWAFLicenseChanged);
			WAF.MemberStatusChanged += new EventHandler(OnWAFLoginChanged);
			WAF.LicenseLoaded += new EventHandler(OnWAFLicenseLoaded);
			WAF.FeatureShow += new FeatureShowingEventHandler(OnFeatureShow);
		}

		protected override void OnLanguageChanged(EventArgs args)
		{
			base.OnLanguageChanged(args);
			// Clears the window caption on each language change and reloads the centre label from
			// MainConstant.EraserTitle.
			this.Text = "";
			this.menuStripMain.Visible = true;
			this.lbFunctionName.Text = MainConstant.EraserTitle;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Keeps system and display awake until OnFormClosing passes false.
			this.SetSystemSleep(true);

			PreventSyncSetup.DoPreventSync(this);
			// Scanning starts only after the form is shown, when CreateHandle has already
			// registered for USB notifications.
			this.mainControl.ScanDevices(false);
		}

		void ControlMouseMove(object sender, MouseEventArgs e)
		{
			base.DoMouseDrag();
		}

		#region 监听设备插拔

		/// <summary>
		/// Registration needs a real window handle, so it happens right after base.CreateHandle; if
		/// the handle is recreated, registration runs again for the new one.
		/// </summary>
		protected override void CreateHandle()
		{
			base.CreateHandle();

			// register to get device status change messages
			ZALRELIN.Device.Management.DeviceManager.RegisterUSBDevicesNotify(new HandleRef(this, this.Handle));
		}

		#endregion

		protected override void WndProc(ref Message m)
		{
			// The base class handles every message first; WM_NCHITTEST is matched but left
			// unchanged.
			base.WndProc(ref m);

			switch (m.Msg)
			{
				case 0x0084: //WM_NCHITTEST:
					break;

				case 0x0219: //WM_DEVICECHANGE
					// Forwards the raw message, including wParam and lParam, so DeviceManager can
					// decode the arrival or removal itself.
					ZALRELIN.Device.Management.DeviceManager.WmDeviceChange(m.Msg, m.WParam, m.LParam);
					break;
			}
		}

		private static void OnFeatureShow(object sender, FeatureShowingEventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("<DR_WAF> OnFeatureShow...Status: " + WAF.HasLogon.ToString());

			SyroMex.DrFoneBackpMac.DrFoneConKit.BuyClickedFuctionID(e.FunctionId, (int)e.BuyType);
		}

		private void OnWAFLoginChanged(object sender, EventArgs e)
		{
			AsyncCheckWAFStatus();
		}

		private static void AsyncCheckWAFStatus()
		{
			// Runs CheckAuthor as a task named CheckWAFStatus instead of running it inside the
			// event handler.
			ZALRELIN.Device.AsyncTask checkWAFTask = ZALRELIN.Device.AsyncTask.NewTask("CheckWAFStatus", CheckAuthor, null, null);
			checkWAFTask.Start();
		}

		/// <summary>
		/// Checks Android authorization first and checks iOS only when Android fails; the
		/// anti-piracy check uses the platform that passed. Returns true in every case, including
		/// when the user is logged out.
		/// </summary>
		static bool CheckAuthor(ZALRELIN.Device.AsyncTask task)
		{
			if (WAF.HasLogon)
			{
				// 检查Android授权
				if (WafUtils.CheckWafAuth(true))
				{
					// 有Android授权
					WafUtils.DetectAntiPiracy(true);
				}
				else
				{
					// 没有Android授权
					if (WafUtils.CheckWafAuth(false))
					{
						// 有IOS授权
						WafUtils.DetectAntiPiracy(false);
					}  
				}
			}

			return true;
		}

		private void OnWAFLicenseChanged(object sender, EventArgs e)
		{

		}
		private void OnWAFLicenseLoaded(object sender, EventArgs e)
		{
			OnWAFLicenseChanged(sender, e);

		}
		public static void CollectActivateInfo()
		{
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			GATracker.Instance.TrackEvent("Activate_Behaviour", "Click_User", WAF.HasLogon ? "Registered" : "Unregistered");
			// These are two separate checks, so a login completed in ShowLoginForm opens the
			// member form in the same click.
			if (!WAF.HasLogon)
			{
				WAF.ShowLoginForm(this.Handle);
			}

			if (WAF.HasLogon)
			{
				WAF.ShowMemberForm(this.Handle);
			}
		}

		private void btnSupportCenter_Click(object sender, EventArgs e)
		{
			CommonNewUtil.OpenSupportCenter();
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			// Minimize is enabled only while this window is active.
			windowMinimize.Enabled = true;
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			windowMinimize.Enabled = false;
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
		}

		private void btnBuyNow_Click(object sender, EventArgs e)
		{
			GATracker.Instance.TrackEvent("Module_Behaviour", "Buy_Module", "Erase");
			GATracker.Instance.WSTrackEvent("Do_Erase_BuyFrame", "Click_BuyFrame");
			// A device that is not Android, or no device at all, uses the iOS package id.
			if (CurrentDeivceIsAndroid)
			{
				// android
				SyroMex.DrFoneBackpMac.DrFoneConKit.BuyClickedFuctionID(WafUtils.AndroidDataErase, 0);
			}
			else
			{
				// ios
				SyroMex.DrFoneBackpMac.DrFoneConKit.BuyClickedFuctionID(WafUtils.IOSEraserPackageName, 0);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Passes false, which reduces to Continus alone and releases the assertion.
			this.SetSystemSleep(false);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			GATracker.Instance.TrackEvent("Module_Behaviour", "Exit_Module", "Erase");
			// Whole seconds, truncated: a session of 125.9 s is reported as "125".
			long time = (long)DateTime.Now.Subtract(startTime).TotalSeconds;
			GATracker.Instance.WSTrackEvent("Quit", "Exit", new System.Collections.Generic.Dictionary<string, string>() {
				{"ExitModule","Erase"},
				{"Time",time.ToString()}
			});
		}

		private void SetSystemSleep(bool prevent)
		{
			try
			{
				System.Diagnostics.Trace.WriteLine("SetSystemSleep start");
				if (prevent)
				{
					// System | Display | Continus is 0x80000003, which differs from Continus and
					// so creates a named power assertion.
					SetThreadExecutionState(ExecutionFlag.System | ExecutionFlag.Display | ExecutionFlag.Continus);
				}
				else
				{
					SetThreadExecutionState(ExecutionFlag.Continus);
				}
				System.Diagnostics.Trace.WriteLine("SetSystemSleep end");
			}
			catch { }
		}

		/// <summary>
		/// Mirrors the Windows function name but uses macOS IOKit power assertions; the return
		/// value is always 0.
		/// </summary>
		public static uint SetThreadExecutionState(ExecutionFlag flags)
		{
			if (flags == ExecutionFlag.Continus)
			{
				// A zero id means no assertion is held, and the id is reset to zero after release,
				// so a repeated release does nothing.
				if (IOKitNativeMethods.AssertionID > 0)
				{
					IOKitNativeMethods.IOPMAssertionRelease(IOKitNativeMethods.AssertionID);
					IOKitNativeMethods.AssertionID = 0;
				}
			}
			else
			{
				String cpuAssertion = "NoDisplaySleepAssertion";
				IntPtr assertionName = IOKitNativeMethods.CFStringCreateWithCharacters(IntPtr.Zero, cpuAssertion, cpuAssertion.Length);
				String cpuDescription = "Describe Activity Type";
				IntPtr assertionDes = IOKitNativeMethods.CFStringCreateWithCharacters(IntPtr.Zero, cpuDescription, cpuDescription.Length);
				IOKitNativeMethods.AssertionID = 0;
				// Level 255 turns the assertion on; the new id is written straight into the shared
				// AssertionID for the next release.
				kern_return_t success = IOKitNativeMethods.IOPMAssertionCreateWithName(assertionName, 255, assertionDes, out IOKitNativeMethods.AssertionID);
			}

			return (uint)0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.btnLogin = new WUL.Ctrls.GButton();
			this.btnBuyNow = new WUL.Ctrls.GButton();
			this.pnlTopRight = new WUL.Ctrls.GFlowLayoutPanel();
			this.imgLogo = new WUL.Ctrls.GImage();
			this.lbFunctionName = new WUL.Ctrls.GLabel();
			this.mainControl = new GALTENEX.UI.Main.MainControl();
			this.pnlTopRight.SuspendLayout();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainPurchase = new System.Windows.Forms.ToolStripMenuItem();
			this.mainRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.mainStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mainHide = new System.Windows.Forms.ToolStripMenuItem();
			this.mainStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mainQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowMinimize = new System.Windows.Forms.ToolStripMenuItem();
			this.windowStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.windowProgram = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpSupportCenter = new System.Windows.Forms.ToolStripMenuItem();

			this.SuspendLayout();

			// 
			// btnLogin
			// 
			this.btnLogin.BackgroundSkin = "LoginButton";
			this.btnLogin.Location = new System.Drawing.Point(40, 0);
			this.btnLogin.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(30, 30);
			this.btnLogin.ToolTip = "Login";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// btnBuyNow
			// 
			this.btnBuyNow.BackgroundSkin = "BuyButton";
			this.btnBuyNow.Location = new System.Drawing.Point(0, 0);
			this.btnBuyNow.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnBuyNow.Name = "btnBuyNow";
			this.btnBuyNow.Size = new System.Drawing.Size(30, 30);
			this.btnBuyNow.ToolTip = "Buy Now";
			this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
			// 
			// pnlTopRight
			//
			
			this.pnlTopRight.AutoScrollMinSize = new System.Drawing.Size(0, 30);
			this.pnlTopRight.GControls.Add(this.btnBuyNow);
			this.pnlTopRight.GControls.Add(this.btnLogin);
			this.pnlTopRight.Location = new System.Drawing.Point(1041, 5);
			this.pnlTopRight.Name = "pnlTopRight";
			this.pnlTopRight.MouseMove += new MouseEventHandler(ControlMouseMove);
			this.pnlTopRight.Size = new System.Drawing.Size(89, 32);
			//
			// lbFunctionName
			//
			this.lbFunctionName.Font = new Font("Tahoma", 10.5F);
			this.lbFunctionName.ForeColor = Color.Black;
			this.lbFunctionName.Location = new System.Drawing.Point(323, 8);
			this.lbFunctionName.Name = "lbFunctionName";
			this.lbFunctionName.Size = new System.Drawing.Size(484, 28);
			this.lbFunctionName.Text = "Eraser";
			this.lbFunctionName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbFunctionName.MouseMove += new MouseEventHandler(ControlMouseMove);
			// 
			// mainControl
			// 
			this.mainControl.Location = new System.Drawing.Point(0, 41);
			this.mainControl.Name = "mainControl";
			this.mainControl.Size = new System.Drawing.Size(1130, 625);
			this.mainControl.TabStop = true;
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainToolStripMenuItem,
			this.windowToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(1, 1);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.Text = "menuStripMain";
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainPurchase,
			this.mainRegister,
			this.mainStripSeparator1,
			this.mainHide,
			this.mainStripSeparator2,
			this.mainQuit});
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new System.Drawing.Size(108, 21);
			this.mainToolStripMenuItem.Text = "MainMenuItem";
			// 
			// mainPurchase
			// 
			this.mainPurchase.Name = "mainPurchase";
			this.mainPurchase.Size = new System.Drawing.Size(263, 22);
			this.mainPurchase.Text = "Purchase";
			this.mainPurchase.Click += new System.EventHandler(this.btnBuyNow_Click);
			// 
			// mainStripSeparator1
			// 
			this.mainStripSeparator1.Name = "mainStripSeparator1";
			this.mainStripSeparator1.Size = new System.Drawing.Size(260, 6);
			// 
			// mainRegister
			// 
			this.mainRegister.Name = "mainRegister";
			this.mainRegister.Size = new System.Drawing.Size(263, 22);
			this.mainRegister.Text = "Register";
			this.mainRegister.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// mainStripSeparator2
			// 
			this.mainStripSeparator2.Name = "mainStripSeparator2";
			this.mainStripSeparator2.Size = new System.Drawing.Size(260, 6);
			// 
			// mainHide
			// 
			this.mainHide.Name = "mainHide";
			this.mainHide.Size = new System.Drawing.Size(263, 22);
			this.mainHide.Tag = "MacSystemMenu_Hide";
			this.mainHide.Text = "Hide dr.fone-Switch";
			// 
			// mainQuit
			// 
			this.mainQuit.Name = "mainQuit";
			this.mainQuit.Size = new System.Drawing.Size(263, 22);
			this.mainQuit.Tag = "MacSystemMenu_Quit";
			this.mainQuit.Text = "Quit dr.fone-Switch";
			// 
			// windowToolStripMenuItem
			// 
			this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.windowMinimize,
			this.windowStripSeparator1,
			this.windowProgram});
			this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
			this.windowToolStripMenuItem.Size = new System.Drawing.Size(67, 21);
			this.windowToolStripMenuItem.Text = "Window";
			// 
			// windowMinimize
			// 
			this.windowMinimize.Name = "windowMinimize";
			this.windowMinimize.Size = new System.Drawing.Size(232, 22);
			this.windowMinimize.Tag = "MacSystemMenu_Minimize";
			this.windowMinimize.Text = "Minimize";
			// 
			// windowStripSeparator1
			// 
			this.windowStripSeparator1.Name = "windowStripSeparator1";
			this.windowStripSeparator1.Size = new System.Drawing.Size(229, 6);
			// 
			// windowProgram
			// 
			this.windowProgram.Name = "windowProgram";
			this.windowProgram.Size = new System.Drawing.Size(232, 22);
			this.windowProgram.Tag = "MacSystemMenu_Zoom";
			this.windowProgram.Text = "Bring All to Front";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpSupportCenter});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// helpSupportCenter
			// 
			this.helpSupportCenter.Name = "helpSupportCenter";
			this.helpSupportCenter.Size = new System.Drawing.Size(238, 22);
			this.helpSupportCenter.Text = "Support Center";
			this.helpSupportCenter.Click += new System.EventHandler(this.btnSupportCenter_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1130, 666);
			this.DoubleBuffered = true;
			this.Font = new Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.FullSkin = true;
			this.GControls.Add(this.pnlTopRight);
			this.GControls.Add(this.lbFunctionName);
			this.BackColor = Color.White;
			this.GControls.Add(this.mainControl);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Padding = new System.Windows.Forms.Padding(0,41, 0, 0);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.SkinName = "SubFuncMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.pnlTopRight.ResumeLayout(false);
			this.ResumeLayout(false);

			this.Controls.Add(this.menuStripMain);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private GButton btnLogin;
		private GButton btnBuyNow;
		private GFlowLayoutPanel pnlTopRight;
		private GImage imgLogo;
		private GLabel lbFunctionName;
		private MainControl mainControl;
		/// <summary>
		/// Sized 1x1 and added to Controls after layout resumes, while the visible controls go into
		/// GControls; its hide, quit, minimize and zoom items carry MacSystemMenu tags.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mainPurchase;
		private System.Windows.Forms.ToolStripMenuItem mainRegister;
		private System.Windows.Forms.ToolStripSeparator mainStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mainHide;
		private System.Windows.Forms.ToolStripSeparator mainStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mainQuit;
		private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
		/// <summary>
		/// Enabled and disabled by OnActivated and OnDeactivate.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem windowMinimize;
		private System.Windows.Forms.ToolStripSeparator windowStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem windowProgram;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpSupportCenter;
	}
}
