/*
 * Shows one contact address as a gray type caption on the left and a flow panel of address-part
 * labels on the right. The two-argument constructor only stores the address and the label list.
 * OnLoad then passes the stored address to LoadData. LoadData picks the caption, fills the six
 * part labels, hides the empty ones and sizes the control to the labels left visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// 地址的显示UI
    /// </summary>
    [ToolboxItem(false)]
    internal class ContactAddressPropertyItem : GUserControl
    {
        /// <summary>
        /// Set only by the two-argument constructor; after the parameterless one it stays null, so
        /// the LoadData call in OnLoad returns at once.
        /// </summary>
        private IAddressProperty property;
        /// <summary>
        /// Used by LoadData to turn a numeric address name into its display name.
        /// </summary>
        private IContactPropertyLabelList labels;
        private System.ComponentModel.IContainer components;
        private WUL.Ctrls.GLabel lbType;
        private WUL.Ctrls.GLabel lbStreet;
        private WUL.Ctrls.GLabel lbCity;
        private WUL.Ctrls.GLabel lbPostCode;
        private WUL.Ctrls.GLabel lbState;
        private WUL.Ctrls.GLabel lbCountry;
        private WUL.Ctrls.GFlowLayoutPanel layPanel;
        private WUL.Ctrls.GLabel lbDistrict;

        #region Constructor

        public ContactAddressPropertyItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values; this() has already built the child labels, and nothing is shown
        /// until OnLoad runs.
        /// </summary>
        public ContactAddressPropertyItem(IAddressProperty property, IContactPropertyLabelList labels)
            : this()
        {
            this.property = property;
            this.labels = labels;
        }

        #endregion Constructor

        #region Override UI Layout

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base load, with the labels at their designer sizes, before LoadData
            // adds up their heights.
            LoadData(this.property);
        }

        #endregion Override UI Layout

        #region LoadData

        /// <summary>
        /// Returns without changing anything on a null address.
        /// </summary>
        public void LoadData(IAddressProperty property)
        {
            if (property == null) return;

            // The raw name is the default caption. It is replaced only when it parses as an
            // integer and the list has a non-empty ADDRESS label with that id. For example, name
            // "2" with label "Home" shows "Home", while name "Work" stays "Work".
            lbType.Text = property.Name;
            int labelId = -1;
            if (int.TryParse(property.Name, out labelId))
            {
                var label = labels.Find(labelId, PropertyLabelType.ADDRESS);
                if (label != null && !string.IsNullOrEmpty(label.Name))
                {
                    lbType.Text = label.Name;
                }
            }

            //先将可能为空的属性，赋值
            lbCity.Text = property.City;
            lbCountry.Text = property.Country;
            lbState.Text = property.Province;
            lbStreet.Text = property.Street;
            lbPostCode.Text = property.PostalCode;
            lbDistrict.Text = property.SubLocality;

            //再将可能为空的属性，设置不可见，并准备计算可见的控件高度和
            var height = 0;
            // Each shown label adds its height plus its top and bottom margins; with the designer
            // height of 16 and margins of 3, that is 22 per label.
            if (string.IsNullOrEmpty(lbStreet.Text))
            {
                lbStreet.Visible = false;
            }
            else
            {
                height += lbStreet.Height + lbStreet.Margin.Vertical;
            }
            if (string.IsNullOrEmpty(lbCity.Text))
            {
                lbCity.Visible = false;
            }
            else
            {
                height += lbCity.Height + lbCity.Margin.Vertical;
            }
            if (string.IsNullOrEmpty(lbPostCode.Text))
            {
                lbPostCode.Visible = false;
            }
            else
            {
                height += lbPostCode.Height + lbPostCode.Margin.Vertical;
            }
            if (string.IsNullOrEmpty(lbState.Text))
            {
                lbState.Visible = false;
            }
            else
            {
                height += lbState.Height + lbState.Margin.Vertical;
            }
            if (string.IsNullOrEmpty(lbCountry.Text))
            {
                lbCountry.Visible = false;
            }
            else
            {
                height += lbCountry.Height + lbCountry.Margin.Vertical;
            }
            if (string.IsNullOrEmpty(lbDistrict.Text))
            {
                lbDistrict.Visible = false;
            }
            else
            {
                height += lbDistrict.Height + lbDistrict.Margin.Vertical;
            }

            // Six filled parts give 6 × 22 + 5 = 137, and an all-empty address gives 5; the type
            // caption is not part of the sum.
            Height = height + 5;
        }

        #endregion LoadData

        /// <summary>
        /// Disposes the components container when disposing, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the caption at x 3 and the flow panel at x 100, and adds the part labels to the
        /// panel in the order street, country, state, post code, city, district.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbType = new WUL.Ctrls.GLabel();
            this.lbStreet = new WUL.Ctrls.GLabel();
            this.lbCity = new WUL.Ctrls.GLabel();
            this.lbPostCode = new WUL.Ctrls.GLabel();
            this.lbState = new WUL.Ctrls.GLabel();
            this.lbCountry = new WUL.Ctrls.GLabel();
            this.layPanel = new WUL.Ctrls.GFlowLayoutPanel();
            this.lbDistrict = new WUL.Ctrls.GLabel();
            this.layPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbType
            // 
            this.lbType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbType.AutoEllipsis = true;
            this.lbType.AutoHeight = true;
            this.lbType.AutoSize = true;
            this.lbType.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbType.ForeColor = System.Drawing.Color.Gray;
            this.lbType.Location = new System.Drawing.Point(3, 4);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(96, 16);
            this.lbType.Text = "Name";
            this.lbType.WordWrap = false;
            // 
            // lbStreet
            // 
            this.lbStreet.AutoHeight = true;
            this.lbStreet.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbStreet.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbStreet.Location = new System.Drawing.Point(0, 3);
            this.lbStreet.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbStreet.Name = "lbStreet";
            this.lbStreet.Size = new System.Drawing.Size(115, 16);
            this.lbStreet.TabIndex = 12;
            this.lbStreet.Text = "Street";
            this.lbStreet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCity
            // 
            this.lbCity.AutoHeight = true;
            this.lbCity.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbCity.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbCity.Location = new System.Drawing.Point(0, 91);
            this.lbCity.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbCity.Name = "lbCity";
            this.lbCity.Size = new System.Drawing.Size(115, 16);
            this.lbCity.TabIndex = 13;
            this.lbCity.Text = "City";
            this.lbCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPostCode
            // 
            this.lbPostCode.AutoHeight = true;
            this.lbPostCode.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbPostCode.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbPostCode.Location = new System.Drawing.Point(0, 69);
            this.lbPostCode.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbPostCode.Name = "lbPostCode";
            this.lbPostCode.Size = new System.Drawing.Size(115, 16);
            this.lbPostCode.TabIndex = 14;
            this.lbPostCode.Text = "PostCode";
            this.lbPostCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbState
            // 
            this.lbState.AutoHeight = true;
            this.lbState.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbState.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbState.Location = new System.Drawing.Point(0, 47);
            this.lbState.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(115, 16);
            this.lbState.TabIndex = 15;
            this.lbState.Text = "State";
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCountry
            // 
            this.lbCountry.AutoHeight = true;
            this.lbCountry.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbCountry.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbCountry.Location = new System.Drawing.Point(0, 25);
            this.lbCountry.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(115, 16);
            this.lbCountry.TabIndex = 16;
            this.lbCountry.Text = "Country";
            this.lbCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layPanel
            // 
            this.layPanel.AutoScrollMinSize = new System.Drawing.Size(0, 132);
            this.layPanel.GControls.Add(this.lbStreet);
            this.layPanel.GControls.Add(this.lbCountry);
            this.layPanel.GControls.Add(this.lbState);
            this.layPanel.GControls.Add(this.lbPostCode);
            this.layPanel.GControls.Add(this.lbCity);
            this.layPanel.GControls.Add(this.lbDistrict);
            this.layPanel.Location = new System.Drawing.Point(100, 0);
            this.layPanel.Margin = new System.Windows.Forms.Padding(0);
            this.layPanel.Name = "layPanel";
            this.layPanel.Size = new System.Drawing.Size(118, 200);
            this.layPanel.TabIndex = 17;
            // 
            // lbDistrict
            // 
            this.lbDistrict.AutoHeight = true;
            this.lbDistrict.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbDistrict.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbDistrict.Location = new System.Drawing.Point(0, 113);
            this.lbDistrict.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbDistrict.Name = "lbDistrict";
            this.lbDistrict.Size = new System.Drawing.Size(115, 16);
            this.lbDistrict.TabIndex = 13;
            this.lbDistrict.Text = "district";
            this.lbDistrict.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BRContactAddressPropertyItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.GControls.Add(this.lbType);
            this.GControls.Add(this.layPanel);
            this.Name = "BRContactAddressPropertyItem";
            this.Size = new System.Drawing.Size(220, 200);
            this.layPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
