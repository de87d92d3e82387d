using System;
using System.Drawing;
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
    partial class CheckboxDateListControl
    {
        private System.ComponentModel.IContainer components = null;
        private WUL.Ctrls.GPanel pnlContainer;
        private WUL.Ctrls.GComboBox comboBoxDateSelect;
        private WUL.Ctrls.GCheckBox checkBoxSelectAll;
        private WUL.Ctrls.GLabel lbTotalInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlContainer = new WUL.Ctrls.GPanel();
            this.comboBoxDateSelect = new WUL.Ctrls.GComboBox();
            this.checkBoxSelectAll = new WUL.Ctrls.GCheckBox();
            this.lbTotalInfo = new WUL.Ctrls.GLabel();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.GControls.Add(this.comboBoxDateSelect);
            this.pnlContainer.GControls.Add(this.checkBoxSelectAll);
            this.pnlContainer.GControls.Add(this.lbTotalInfo);
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(1030, 40);
            // 
            // comboBoxDateSelect
            // 
            this.comboBoxDateSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxDateSelect.AutoSize = false;
            this.comboBoxDateSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateSelect.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.comboBoxDateSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.comboBoxDateSelect.Location = new System.Drawing.Point(COMBOBOXLEFT, 8);
            this.comboBoxDateSelect.Name = "comboBoxDateSelect";
            this.comboBoxDateSelect.Size = new System.Drawing.Size(112, COMBOBOXLEFT);
            this.comboBoxDateSelect.TabStop = true;
            this.comboBoxDateSelect.Text = "2018-10";
            this.comboBoxDateSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxDateSelect_SelectedIndexChanged);
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(2, 12);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(16, 16);
            this.checkBoxSelectAll.TabStop = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // lbTotalInfo
            // 
            this.lbTotalInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbTotalInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbTotalInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbTotalInfo.Location = new System.Drawing.Point(849, 11);
            this.lbTotalInfo.Name = "lbTotalInfo";
            this.lbTotalInfo.Size = new System.Drawing.Size(179, 18);
            this.lbTotalInfo.Text = "gLabel1";
            this.lbTotalInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckboxDateListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.GControls.Add(this.pnlContainer);
            this.Name = "CheckboxDateListControl";
            this.Size = new System.Drawing.Size(1030, 40);
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
