/*
 * Runs the free-up-space flow for the current iOS device inside one page control: on load it shows
 * a start page, and each kind chosen there rebuilds and shows a matching child page for junk
 * files, applications, photos or large files. Choosing All builds a summary scan page plus junk
 * and application pages. It then runs their scans one after the other: the junk scan's finish
 * starts the application scan, and the application scan's finish marks the summary complete. Every
 * start request first checks that the device is online, and back navigation returns to the summary
 * when it exists, otherwise to the start page with the sidebar expanded.
 */
using System.Windows.Forms;
using System;
using Syromex.DrFone.Common.MsgBox;
using WUL.Localization;
using WUL.Ctrls;
using ZALRELIN.Device;
using System.ComponentModel;
using ZALRELIN.Device.DataEraser;
namespace GALTENEX.UI.iOS.SpaceClean
{
	[ToolboxItem(false)]
    public class SpaceCleanMainPage : GUserControl
    {
        /// <summary>
        /// Fetched once in OnLoad for the current device and handed to every child page built
        /// afterwards, so all pages share one manager; it is null before OnLoad runs.
        /// </summary>
        private ISpaceCleanManager manager;
		private SpaceScanPage scanPage;
		private SpaceCleanStartPage startPage;
			
		private SystemJunglesCleanPage jungleCleanPage;
		private AppCleanMainPage appCleanPage;
		private LargeFileCleanMainPage largeFileCleanPage;
		private ImageCompressMainPage photoCleanPage;


        /// <summary>
        /// Used to collapse and expand the sidebar and to record a device to reconnect when the
        /// connection has dropped.
        /// </summary>
        private GALTENEX.UI.Utils.IIOSMainEraser owner;
		public SpaceCleanMainPage(  GALTENEX.UI.Utils.IIOSMainEraser owner )
        {
            InitializeComponent();
            this.owner = owner;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad( e );
            manager = DataEraserManager.GetSpaceCleanManager( Main.MainForm.CurrentDevice );

            startPage = new SpaceCleanStartPage();
			startPage.StartClick += new SpaceCleanStartEventHandler( startPage_StartClick );
			mainPageControl.Pages.Add( startPage );
			mainPageControl.ActivePage = startPage;
		}
        
        //startPage StartClick event
		// StartClick事件
        private void startPage_StartClick(object sender, SpaceCleanStartEventArgs args)
        {
            // Reconnect returns true when there is no device or it is offline; it has already told
            // the user and begun reconnecting, so the click is dropped.
            if (Reconnect())
            {
                return;
            }

            this.owner.CollapseSiderbar();

			// Tears down any earlier summary, junk and application pages and detaches their
			// handlers, so a new choice never receives events from a previous run.
			DisposeScanPage();
			DisposeJungleCleanPage();
			DisposeAppCleanPage();
			
			switch ( args.Kind )
			{
				case ZALRELIN.Device.CleanKind.JunkFiles:
                    Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Free_Up_Space_Function", "Erase_Junk_Files", string.Empty, null);
					InitJungleCleanPage( false );
					mainPageControl.ActivePage = jungleCleanPage;
					jungleCleanPage.StartScan( null, false );
					break;
				case ZALRELIN.Device.CleanKind.Application:
                    Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Free_Up_Space_Function", "Erase_Applications", string.Empty, null);
					InitAppCleanPage( false );
					mainPageControl.ActivePage = this.appCleanPage;
					appCleanPage.StartScan();
					break;
				case ZALRELIN.Device.CleanKind.Photo:
                    Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Free_Up_Space_Function", "Organize photos", string.Empty, null);
					this.ShowPhotoPage();
					break;
				case ZALRELIN.Device.CleanKind.LargeFiles:
                    Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Free_Up_Space_Function", "Erase_Large_Files", string.Empty, null);
					this.ShowLargeFilePage();
					break;
				// InitScanPage must come first, because the two Init calls with true subscribe
				// methods of scanPage and need it to exist. Only the junk scan is started here,
				// and the application scan is started later from jungleCleanPage_ScanFinished.
				case ZALRELIN.Device.CleanKind.All:
					InitScanPage();
					InitJungleCleanPage( true );
					InitAppCleanPage( true );
					mainPageControl.ActivePage = scanPage;
					scanPage.StartScan();
					jungleCleanPage.StartScan( scanPage.JungleItem, true );
					break;
			}
		}
		
		private void DisposeScanPage()
		{
			if ( scanPage != null )
			{
				mainPageControl.Pages.Remove( scanPage );
				scanPage.RescanBtnClick -= new EventHandler(scanPage_RescanBtnClick);
				scanPage.ItemStartClick -= new SpaceCleanStartEventHandler(scanPage_StartClick);
				scanPage.ItemRescanClick -= new SpaceCleanStartEventHandler(scanPage_ItemRescanClick);
				scanPage.CancelBtnClick -= new EventHandler(scanPage_CancelBtnClick);
				scanPage = null;
			}
		}
		
		private void InitScanPage()
		{
			DisposeScanPage();
			scanPage = new SpaceScanPage();
			scanPage.RescanBtnClick += new EventHandler( scanPage_RescanBtnClick );
			scanPage.ItemStartClick += new SpaceCleanStartEventHandler( scanPage_StartClick );
			scanPage.ItemRescanClick +=  new SpaceCleanStartEventHandler( scanPage_ItemRescanClick );
			scanPage.CancelBtnClick += new EventHandler( scanPage_CancelBtnClick );
			scanPage.BackBtnClick += new EventHandler( scanPage_BackBtnClick );
			mainPageControl.Pages.Add( scanPage );
		}
		
		private void scanPage_CancelBtnClick(object sender, EventArgs e)
		{
			// Assumes both clean pages exist, which holds whenever the scan page was built through
			// the All choice. Whichever scan is running stops.
			jungleCleanPage.Cancel();
			appCleanPage.Cancel();
		}
		
		/// <summary>
		/// Reruns only the junk scan, still reporting into the summary, and shows the junk page;
		/// the application results are left as they were.
		/// </summary>
		void scanPage_ItemRescanClick(object sender, SpaceCleanStartEventArgs args)
		{
			if ( jungleCleanPage != null )
			{
				jungleCleanPage.StartScan( scanPage.JungleItem, true );
				mainPageControl.ActivePage = jungleCleanPage; 
			}
		}
		
		private void DisposeJungleCleanPage()
		{
			if ( jungleCleanPage != null )
			{
				mainPageControl.Pages.Remove( jungleCleanPage );
				jungleCleanPage.BackBtnClick -= new EventHandler( OnBackBtnClick );
				// Removing a handler that was never added does nothing, so this also works for a
				// junk page built for a single-kind run.
				jungleCleanPage.ScanFinished -= new SyncCompletedHandler( jungleCleanPage_ScanFinished );
				jungleCleanPage = null;
			}
		}
		
		/// <summary>
		/// With true, progress and state changes go to the summary page and ScanFinished chains
		/// into the application scan, which means scanPage must already exist. With false, the page
		/// runs on its own.
		/// </summary>
		private void InitJungleCleanPage( bool isFullJungleScan )
		{
			DisposeJungleCleanPage();
			jungleCleanPage = new SystemJunglesCleanPage( owner, manager );
			jungleCleanPage.BackBtnClick += new EventHandler( OnBackBtnClick );
			if ( isFullJungleScan )
			{
				jungleCleanPage.CleanKindProgressChanged += new CleanKindProgressChangedEventHandler( scanPage.OnCleanProgressChanged );
				jungleCleanPage.CleanKindStateChanged += new CleanKindStateChangedEventHandler( scanPage.OnCleanStateChanged );
				jungleCleanPage.ScanFinished += new SyncCompletedHandler( jungleCleanPage_ScanFinished );
			}
			mainPageControl.Pages.Add( jungleCleanPage );
		}
		
		private void DisposeAppCleanPage()
		{
			if ( appCleanPage != null )
			{
				mainPageControl.Pages.Remove( appCleanPage );
				appCleanPage.BackBtnClick -= new EventHandler( OnBackBtnClick ); 
				appCleanPage.ScanFinished -= new SyncCompletedHandler( appCleanPage_ScanFinished );
				appCleanPage = null;
			}
		}
		
		/// <summary>
		/// Mirrors InitJungleCleanPage. With true, the application page reports into the summary
		/// and its ScanFinished ends the combined scan.
		/// </summary>
		private void InitAppCleanPage( bool isFullJungleScan )
		{
			DisposeAppCleanPage();
            appCleanPage = new AppCleanMainPage(manager);
			appCleanPage.BackBtnClick += new EventHandler( OnBackBtnClick );
			if ( isFullJungleScan )
			{
				appCleanPage.CleanKindProgressChanged += new CleanKindProgressChangedEventHandler( scanPage.OnCleanProgressChanged );
				appCleanPage.CleanKindStateChanged += new CleanKindStateChangedEventHandler( scanPage.OnCleanStateChanged );
				appCleanPage.ScanFinished += new SyncCompletedHandler( appCleanPage_ScanFinished );
			}
			mainPageControl.Pages.Add( this.appCleanPage );
		}
		
		/// <summary>
		/// Builds fresh junk and application pages, since each Init call disposes the old one, but
		/// keeps the same summary page, then restarts the chain with the junk scan.
		/// </summary>
		private void scanPage_RescanBtnClick(object sender, EventArgs e)
		{
			InitJungleCleanPage( true );
			InitAppCleanPage( true );
			mainPageControl.ActivePage = scanPage;
			scanPage.StartScan();
			jungleCleanPage.StartScan( scanPage.JungleItem, true );
		}
		
		/// <summary>
		/// The application scan is the last step in the chain, so its finish completes the summary.
		/// </summary>
		void appCleanPage_ScanFinished(object sender, SyncCompletedEventArgs e)
		{
			this.scanPage.ScanAllComplete();
		}
		
		/// <summary>
		/// Stops the junk scan if a junk page exists, then leaves the summary for the start page
		/// and re-expands the sidebar.
		/// </summary>
		void scanPage_BackBtnClick(object sender, EventArgs e)
		{
			if ( jungleCleanPage != null )
			{
				jungleCleanPage.Cancel();
			}
			owner.ExpandSiderbar();
			mainPageControl.ActivePage = startPage;
		}
		
		/// <summary>
		/// When the junk scan ends without being cancelled, the chain goes on to the application
		/// scan, and a missing application page is treated as an error. When it is cancelled, the
		/// junk total is recorded and the summary is completed without scanning applications.
		/// </summary>
		void jungleCleanPage_ScanFinished(object sender, ZALRELIN.Device.SyncCompletedEventArgs e)
		{
			if ( e.Result != SyncResult.Cancel )
			{
				if ( appCleanPage != null )
				{
					appCleanPage.StartScan();
				}
				else
				{
					throw new ArgumentException( "fk" );
				}
			}
			else
			{
				scanPage.UpdateKindState( CleanKind.JunkFiles, manager.JunkFilesManager.TotalSize );
				scanPage.ScanAllComplete();
			}
		}

		/// <summary>
		/// Shared Back handler for every child page. For example, after a single-kind start
		/// scanPage is null because the start click disposed it, so Back goes to the start page.
		/// After an All run with the device still online, Back returns to the summary instead.
		/// </summary>
		private void OnBackBtnClick(object sender, EventArgs e)
		{
            if (scanPage != null 
                && Main.MainForm.CurrentDevice != null
                && Main.MainForm.CurrentDevice.Connection.IsOnline)
            {
                // Leaving the application page pushes its current total size into the summary, so
                // any removals made there show up.
                if (mainPageControl.ActivePage == this.appCleanPage)
                {
                    scanPage.UpdateKindState(CleanKind.Application, this.appCleanPage.TotalSize);
                }
                mainPageControl.ActivePage = scanPage;
                return;
			}
			owner.ExpandSiderbar();
			mainPageControl.ActivePage = startPage;
		}
		
		/// <summary>
		/// Handles item clicks on the summary page. The junk page is reused with its results, the
		/// application page rescans before it is shown, and the photo and large-file pages are
		/// rebuilt each time.
		/// </summary>
		private void scanPage_StartClick(object sender, SpaceCleanStartEventArgs args)
		{
            if (Reconnect())
            {
                return;
            }
            switch (args.Kind)
            {
                case CleanKind.JunkFiles:
                    if (jungleCleanPage != null)
                    {
                        mainPageControl.ActivePage = jungleCleanPage;
                    }
                    break;
                case CleanKind.Application:
                    if (appCleanPage != null)
                    {
                        appCleanPage.StartScan();
                        mainPageControl.ActivePage = appCleanPage;
                    }
                    break;
                case CleanKind.Photo:
                    this.ShowPhotoPage();
                    break;
                case CleanKind.LargeFiles:
                    ShowLargeFilePage();
                    break;
            }
		}

        //is reconnect device
        private bool Reconnect()
        {
            // A missing or offline device counts as disconnected. The user is told, the device's
            // PSN is stored on the owner when a device object still exists, and the owner's
            // listener state is set to false.
            if (Main.MainForm.CurrentDevice == null || !Main.MainForm.CurrentDevice.Connection.IsOnline)
            {
                MsgBox.Show(this, ML.GetText("DF_ConfirmDeviceConnection", "设备断开连接，开始重新连接。"), MsgBoxType.OKOnly, MessageBoxIcon.Information);

                if (Main.MainForm.CurrentDevice != null)
                {
                    this.owner.RebootingIOSDevicePsn = Main.MainForm.CurrentDevice.Connection.DeviceInfo.PSN;
                }
                this.owner.Listener.ChangeListenerState(false);
                return true;
            }
            return false;
        }

        //show image compress page
        private void ShowPhotoPage()
        {
            // Any earlier photo page is removed and unhooked before a new one is created, so only
            // one is ever in the page control.
            if (photoCleanPage != null)
            {
                mainPageControl.Pages.Remove(photoCleanPage);
                photoCleanPage.BackBtnClick -= new EventHandler(OnBackBtnClick);
                photoCleanPage = null;
            }
            photoCleanPage = new ImageCompressMainPage(this.owner, manager);
            photoCleanPage.BackBtnClick  += new EventHandler(OnBackBtnClick);
            mainPageControl.Pages.Add(photoCleanPage);
            mainPageControl.ActivePage = photoCleanPage;

        }

        // show large file page
        private void ShowLargeFilePage()
        {
            if (largeFileCleanPage != null)
            {
                mainPageControl.Pages.Remove(largeFileCleanPage);
                largeFileCleanPage.BackBtnClick -= new EventHandler(OnBackBtnClick);
                largeFileCleanPage = null;
            }
            // Each visit builds a new page with the shared manager and starts its scan right after
            // it is shown, unlike the photo page, which gets no scan call here.
            largeFileCleanPage = new LargeFileCleanMainPage( manager );
            largeFileCleanPage.BackBtnClick += new EventHandler(OnBackBtnClick);
            mainPageControl.Pages.Add(largeFileCleanPage);
            mainPageControl.ActivePage = largeFileCleanPage;
            largeFileCleanPage.StartScan( false );
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base control
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBkg = new WUL.Ctrls.GPanel();
            this.mainPageControl = new WUL.Ctrls.GPageControl();
            this.pnlBkg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBkg
            // 
            this.pnlBkg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlBkg.GControls.Add(this.mainPageControl);
            this.pnlBkg.Location = new System.Drawing.Point(0, 0);
            this.pnlBkg.Name = "pnlBkg";
            this.pnlBkg.Size = new System.Drawing.Size(1070, 625);
            // 
            // mainPageControl
            // 
            this.mainPageControl.Location = new System.Drawing.Point(0, 0);
            this.mainPageControl.Name = "mainPageControl";
            this.mainPageControl.Size = new System.Drawing.Size(1070, 625);
            this.mainPageControl.TabStop = false;
            // 
            // SpaceCleanMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlBkg);
            this.Name = "SpaceCleanMainPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.pnlBkg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainPageControl)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private WUL.Ctrls.GPanel pnlBkg;
		private WUL.Ctrls.GPageControl mainPageControl;
	}
}
