/*
 * Runs a two-page wizard: a ready page with a Start button, and an erase page that holds a
 * WipingControl built on each click. A Start click logs two tracking events, throws away any
 * earlier WipingControl and shows a new one. Its BackClick turns off the owner's listener and
 * returns to the ready page only while the current device is online. The sidebar is expanded
 * either way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using Syromex.DrFone.Common.GATracker;

namespace GALTENEX.UI.iOS.FullErase
{
    [ToolboxItem(false)]
    public partial class FullEraseMainPage : WUL.Ctrls.GUserControl
    {
        /// <summary>
        /// Holds at most one WipingControl at a time; every Start click replaces it rather than
        /// reusing it.
        /// </summary>
        WipingControl erasingPage;
        IIOSMainEraser owner;
        public FullEraseMainPage(IIOSMainEraser owner)
        {
            this.InitializeComponent();
            this.owner = owner;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbFullWipeTitle.Text = MainConstant.FullWipeBtnText;
            btnStart.Text = MainConstant.StartBtnStr;
            // Shows the ready page on every load, whatever page was active before.
            mainWizardControl.ActivePage = readyPage;
        }
        private void btnAndroidStart_Click(object sender, EventArgs e)
        {
            GATracker.Instance.TrackEvent("Do_Erase", "Erase_FulliOSProcess", "ClickErase");
            GATracker.Instance.WSTrackEvent("Erase_IOS_Data_Process", "Click_Start", string.Empty);
            // Unhooks the handler before disposing, so the old control's BackClick can no longer
            // reach this page.
            if (erasingPage != null)
            {
                erasePage.GControls.Remove(erasingPage);
                erasingPage.BackClick -= new EventHandler(erasingPage_BackClick);
                erasingPage.Dispose();
                erasingPage = null;
            }
            erasingPage = new WipingControl(owner);
            erasingPage.BackClick += new EventHandler(erasingPage_BackClick);
            erasePage.GControls.Add(erasingPage);
            erasingPage.Location = Point.Empty;
            mainWizardControl.ActivePage = erasePage;
        }

        void erasingPage_BackClick(object sender, EventArgs e)
        {
            owner.Listener.ChangeListenerState(false);
            // If the device is offline, the erase page stays active and only the sidebar is
            // restored.
            if (MainForm.CurrentDevice != null && MainForm.CurrentDevice.Connection.IsOnline)
            {
                mainWizardControl.ActivePage = readyPage;
            }
            owner.ExpandSiderbar();
        }
        private void lkCloseFindMyiPhone_LinkClicked(object sender, WUL.Ctrls.GLinkLabelLinkClickedEventArgs e)
        {
            CommonNewUtil.OpenURL(UrlType.FindMyDevFAQ, true);
        }
    }
}
