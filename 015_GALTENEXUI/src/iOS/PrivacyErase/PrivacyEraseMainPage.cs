/*
 * Runs the privacy erase flow in one page control. A backup page is created on load, a data-view
 * page is created for each scan, and an erasing page is created for each erase request. Before
 * StartScan or EraseBtnClick adds a new page, it unhooks the old page's handlers and removes it
 * from the page control. The owner's sidebar collapses while data is viewed or erased and expands
 * when the flow goes back to the backup page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using Syromex.DrFone.Common.GATracker;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    public partial class PrivacyEraseMainPage : WUL.Ctrls.GUserControl
    {
        IIOSMainEraser owner;
        /// <summary>
        /// Created in OnLoad, so it stays null until the control has loaded.
        /// </summary>
        PrivacyBackupPage backupPage;
        PrivacyDataViewPage viewPage;
        PrivacyErasingPage erasePage;
        public PrivacyEraseMainPage(IIOSMainEraser owner)
        {
            this.InitializeComponent();
            this.owner = owner;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            backupPage = new PrivacyBackupPage();
            backupPage.StartScan += new EventHandler(backupPage_StartScan);
            mainPageControl.Pages.Add(backupPage);
            mainPageControl.ActivePage = backupPage;
        }

        private void backupPage_StartScan(object sender, EventArgs e)
        {
            owner.CollapseSiderbar();      
      
            if (viewPage != null)
            {
                // Releases the old view page's backup cache and list before the page is removed
                // and dropped.
                viewPage.ReleaseBackupCache();
                viewPage.DisposeOldList();
                mainPageControl.Pages.Remove(viewPage);
                viewPage.EraseBtnClick -= new EventHandler(viewPage_EraseBtnClick);
                viewPage.BackButtonClick -= new EventHandler(viewPage_BackButtonClick);
                viewPage = null;
            }
            
            viewPage = new PrivacyDataViewPage();
            viewPage.EraseBtnClick += new EventHandler(viewPage_EraseBtnClick);
            viewPage.BackButtonClick += new EventHandler(viewPage_BackButtonClick);
            
            mainPageControl.Pages.Add(viewPage);
            mainPageControl.ActivePage = viewPage;

            // The scan starts only after the new page is active, using the categories taken from
            // the backup page.
            viewPage.StartScan(backupPage.Categories);
        }

        void viewPage_BackButtonClick(object sender, EventArgs e)
        {
            owner.ExpandSiderbar();
            mainPageControl.ActivePage = backupPage;
        }

        private void viewPage_EraseBtnClick(object sender, EventArgs e)
        {
            if (erasePage != null)
            {
                erasePage.BackClick -= new EventHandler(erasePage_BackClick);
                mainPageControl.Pages.Remove(erasePage);
                erasePage = null;
            }
            // The erasing page gets the current view page as a constructor argument, so it must be
            // built after a scan has created viewPage.
            erasePage = new PrivacyErasingPage(owner,viewPage);
            erasePage.BackClick += new EventHandler(erasePage_BackClick);
            mainPageControl.Pages.Add(erasePage);
            mainPageControl.ActivePage = erasePage;
        }
        private void erasePage_BackClick(object sender, EventArgs e)
        {
            owner.Listener.ChangeListenerState(false);

            // When IsDoErasing is true, Back goes to the backup page (only while the device is
            // online) and expands the sidebar. Otherwise it returns to the data-view page with the
            // sidebar collapsed.
            if (erasePage.IsDoErasing)
            {
                if (MainForm.CurrentDevice != null && MainForm.CurrentDevice.Connection.IsOnline)
                {
                    mainPageControl.ActivePage = backupPage;
                }
                owner.ExpandSiderbar();
                return;
            }
            owner.CollapseSiderbar();
            mainPageControl.ActivePage = viewPage;
        }
    }
}
