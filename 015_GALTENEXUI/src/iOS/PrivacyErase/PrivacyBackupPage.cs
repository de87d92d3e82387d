/*
 * Builds a page where the user picks which kinds of private data to scan and then starts the scan.
 * OnLoad gathers every kind checkbox from the group boxes into backupKindItems, which all handlers
 * later rely on. Select All pushes its state onto every item, and each item change recomputes
 * Select All as checked, unchecked or indeterminate. The Start button merges the checked items'
 * flags into Categories and raises StartScan, which subscribers handle by reading Categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WUL.Localization;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PrivacyBackupPage : WUL.Ctrls.GUserControl
    {

        /// <summary>
        /// Raised only from btnStart_Click, and only when at least one category flag was collected.
        /// </summary>
        public event EventHandler StartScan;

        /// <summary>
        /// Null until OnLoad runs, so both checkbox handlers assume the page has loaded.
        /// </summary>
        List<BackupKindCheckBoxItem> backupKindItems;
        /// <summary>
        /// Rebuilt from scratch on every Start click.
        /// </summary>
        ZALRELIN.Device.PrivateCategory backingupCategories;

        public ZALRELIN.Device.PrivateCategory Categories
        {
            get
            {
                return this.backingupCategories;
            }
        }

        public PrivacyBackupPage()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            groupBoxMedia.Text = ML.GetText("DR_Media_Data_Title", "Media Data");
            groupBoxPersional.Text = ML.GetText("DR_PersonalInfo_Title", "Personal Info");
            groupBoxSocialApp.Text = ML.GetText("DR_SocialApp_Title", "SocialApp Data");
            lkTitle.Text = ML.GetText("DR_BackupDevice_Title", "Scanning files to clean up and free more space.");
            checkBoxSelectAll.Text = ML.GetText("DR_SelectAll", "Select All");
            btnStart.Text = GALTENEX.UI.Utils.MainConstant.StartBtnStr;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            backupKindItems = new List<BackupKindCheckBoxItem>();
            // Scans only group boxes placed directly in pnlBkg, one level deep. Hidden items such
            // as the location box are collected too, so they count toward the all-checked total
            // and get set by Select All.
            foreach (var itemGroupBox in pnlBkg.GControls)
            {
                if (itemGroupBox is GGroupBox)
                {
                    foreach (var item in (itemGroupBox as GGroupBox).GControls)
                    {
                        if (item is BackupKindCheckBoxItem)
                        {
                            var backupKinItem = (item as BackupKindCheckBoxItem);
                            backupKindItems.Add(backupKinItem);
                        }
                    }
                }
            }
        }

        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var item in backupKindItems)
            {
                item.Checked = checkBoxSelectAll.Checked;
            }
        }

        private void checkBoxSelect_CheckedChanged(object sender, BackupItemCheckedChangedEventArgs e)
        {
            int count = 0;
            foreach (var item in backupKindItems)
            {
                if (item.Checked)
                {
                    count++;
                }
            }
            // Detached so that setting Select All below does not run its handler and overwrite
            // every item's state.
            checkBoxSelectAll.CheckedChanged -= this.checkBoxSelectAll_CheckedChanged;
            // With 13 items: 0 checked clears the box, 13 checks it, and 3 gives Indeterminate.
            if (count == 0)
            {
                checkBoxSelectAll.Checked = false;
            }
            else if (count == backupKindItems.Count)
            {
                checkBoxSelectAll.Checked = true;
            }
            else
            {
                checkBoxSelectAll.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
            checkBoxSelectAll.CheckedChanged += this.checkBoxSelectAll_CheckedChanged;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.backingupCategories = ZALRELIN.Device.PrivateCategory.None;
            foreach (var item in backupKindItems)
            {
                if (item.Checked)
                {
                    this.backingupCategories |= item.BackingupTypes;
                }
            }
            // None here means no checked item contributed a flag, so the user is told and no scan
            // starts.
            if (this.backingupCategories == ZALRELIN.Device.PrivateCategory.None)
            {
                Syromex.DrFone.Common.MsgBox.MsgBox.Show(this, ML.GetText("DR_ChooseBackingupKindsFirst", "请先勾选你想要扫描的数据类型！"), Syromex.DrFone.Common.MsgBox.MsgBoxType.Ok, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            Syromex.DrFone.Common.GATracker.GATracker.Instance.WSTrackEvent("Erase_iOSPrivate_data_Process", "Click_Start", string.Empty, null);
            // Copied to a local so the null check and the call see the same delegate.
            var hdlStartScan = this.StartScan;
            if (hdlStartScan != null)
            {
                hdlStartScan(this, EventArgs.Empty);
            }
        }

    }
}
