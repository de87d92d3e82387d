/*
 * A header bar for a photo list, holding a select-all check box, a drop-down of dates and a label
 * for the photo count. When the user picks a date, its index goes out through
 * ReportShowingControlIndex; a click on the check box is copied to the linked PhotoListSubControl.
 * Setting Checked or SelectedIndex from code detaches the matching handler during the change, so
 * the change is not echoed back. AddItems relies on this when it fills the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.Utilities;
using GALTENEX.UI.Utils;
using GALTENEX.UI.AndroidErase;
using GALTENEX.UI.DeviceDataBacker;
using GALTENEX.UI.DeviceInfo;
using GALTENEX.UI.Main;

namespace GALTENEX.UI.iOSErase
{
    [ToolboxItem(true)]
    public partial class CheckboxDateListControl : GUserControl
    {
        private PhotoListSubControl relatedListControl;
        /// <summary>
        /// Left edge of the date box while the check box is visible; the designer also uses it as
        /// the box's height.
        /// </summary>
        private const int COMBOBOXLEFT = 24;

        public CheckboxDateListControl()
        {
            InitializeComponent();
        }
        
        private void comboBoxDateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example while AddItems clears the
            // items, and that state is not reported.
            if (this.comboBoxDateSelect.SelectedIndex < 0)
            {
                return;
            }
            if (null != ReportShowingControlIndex)
            {
                this.ReportShowingControlIndex(this.comboBoxDateSelect.SelectedIndex);
            }
        }

        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // With no linked list, toggling the box changes only its own state.
            if (null != relatedListControl)
            {
                this.relatedListControl.Checked = this.checkBoxSelectAll.Checked;
            }
        }

        public void AddItems(List<string> dateList,int selectedIndex)
        { 
            this.comboBoxDateSelect.Items.Clear();
            this.comboBoxDateSelect.Items.AddRange(dateList.ToArray());
            // Goes through the property, so choosing the initial date raises no
            // ReportShowingControlIndex event.
            SelectedIndex = selectedIndex;                                 
            PhotoDatePickerHelper.SetComboBoxDropDownHeight(this.comboBoxDateSelect);
        }

        [Browsable(false)]
        public bool Checked
        {
            get
            {
                return this.checkBoxSelectAll.Checked;
            }
            set
            {
                // The handler is detached around the assignment, so a value set from code is not
                // pushed on to the linked list.
                this.checkBoxSelectAll.CheckedChanged -= checkBoxSelectAll_CheckedChanged;
                this.checkBoxSelectAll.Checked = value;
                this.checkBoxSelectAll.CheckedChanged += checkBoxSelectAll_CheckedChanged;
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return this.comboBoxDateSelect.SelectedIndex;
            }
            set
            {
                this.comboBoxDateSelect.SelectedIndexChanged -= comboBoxDateSelect_SelectedIndexChanged;
                this.comboBoxDateSelect.SelectedIndex = value;
                this.comboBoxDateSelect.SelectedIndexChanged += comboBoxDateSelect_SelectedIndexChanged;
            }
        }

        [Browsable(false)]
        public string PhotoCountInfo
        {
            get
            {
                return this.lbTotalInfo.Text;
            }
            set
            {
                this.lbTotalInfo.Text = value;
            }
        }

        [Browsable(false)]
        public PhotoListSubControl RelatedPhotoListControl
        {
            get
            {
                return relatedListControl;
            }
            set
            {
                relatedListControl = value;
            }
        }

        public event PhotoListSubControl.UpdateShowingChildByIndexHandler ReportShowingControlIndex;

        private bool checkboxVisible = true;
        public bool CheckBoxVisible
        {
            get
            {
                return checkboxVisible;
            }
            set
            {
                // Setting the same value again does nothing.
                if (checkboxVisible != value)
                {
                    checkboxVisible = value;
                    this.checkBoxSelectAll.Visible = value;
                    // Hiding the check box moves the date box into its place, from 24 to the check
                    // box's left edge (2 in the designer); showing it restores the 24-pixel
                    // offset.
                    if (checkboxVisible)
                    {
                        this.comboBoxDateSelect.Left = COMBOBOXLEFT;   
                    }
                    else
                    {
                        this.comboBoxDateSelect.Left = this.checkBoxSelectAll.Left;
                    }
                }
            }
        }
    }
}
