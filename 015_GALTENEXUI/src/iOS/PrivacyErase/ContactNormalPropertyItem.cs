/*
 * Shows one contact field as a gray caption with its value to the right. Each constructor takes a
 * different property kind (plain, nickname string, date or group) and fills both labels. For the
 * caption, GetLabel maps a numeric property name to a label of this control's type, and localized
 * or raw text is used when no label is found. The Layout handler keeps the value aligned with the
 * caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// 联系人的普通属性基类
    /// </summary>
    [ToolboxItem(false)]
    internal class ContactNormalPropertyItem : GUserControl
    {
        /// <summary>
        /// Read by GetLabel and by the LoadData fallback switch, so each constructor sets it before
        /// calling either.
        /// </summary>
        private PropertyLabelType type;
        private System.ComponentModel.IContainer components;
        private WUL.Ctrls.GLabel lbName;
        private WUL.Ctrls.GLabel lbValue;

        #region init

        public ContactNormalPropertyItem()
        {
            InitializeComponent();
        }

        public ContactNormalPropertyItem(IContactNormalProperty property, IContactPropertyLabelList labels, PropertyLabelType type)
            : this()
        {
            this.type = type;
            LoadData(property, labels);
        }

        /// <summary>
        /// The caption is always the localized nickname text; no label list is consulted.
        /// </summary>
        public ContactNormalPropertyItem(IContactStringProperty property, PropertyLabelType type)
            : this()
        {
            this.type = type;
            // NickName 是一个空的属性，所以这里固定写一个
            lbName.Text = ML.GetText("INF_NickName", "NickName");
            lbValue.Text = property.Value;
        }

        public ContactNormalPropertyItem(IContactDateProperty property, IContactPropertyLabelList labels, PropertyLabelType type)
            : this()
        {
            this.type = type;
            LoadData(property, labels);
        }

        /// <summary>
        /// The caption is the looked-up label, or the localized "Group" text when none is found.
        /// The value is the raw name. For example, the name "Friends" is not numeric, so it shows
        /// "Group" beside "Friends".
        /// </summary>
        public ContactNormalPropertyItem(IContactGroupProperty property, IContactPropertyLabelList labels, PropertyLabelType type)
            : this()
        {
            this.type = type;
            string groupname = GetLabel(property.Name, labels);

            lbName.Text = groupname;
            if (string.IsNullOrEmpty(groupname))
            {
                string text = ML.GetText(key: "ContactInfo.Group", defaultValue: "Group");
                lbName.Text = text;
            }
            lbValue.Text = property.Name;
        }
        #endregion

        #region 绘制

        /// <summary>
        /// The caption is taken in order from: the looked-up label, then the property's own name,
        /// then the type-specific text. The switch text is used only when the name is empty. For
        /// example, a PHONE entry with an empty name shows the localized "Phone", and one named "5"
        /// with no label 5 shows "5".
        /// </summary>
        public void LoadData(IContactNormalProperty property, IContactPropertyLabelList labels)
        {
            string label = GetLabel(property.Name, labels);

            lbName.Text = label;
            if (string.IsNullOrEmpty(label))
            {
                var type1 = string.Empty;
                switch (this.type)
                {
                    case PropertyLabelType.PHONE:
                        type1 = ML.GetText("INF_Contact_NumberHint", "Phone");
                        break;

                    case PropertyLabelType.EMAIL:
                        type1 = ML.GetText("INF_Contact_EmailHint", "Email");
                        break;

                    case PropertyLabelType.WEBSITE:
                        type1 = ML.GetText("INF_Website", "Web Site");
                        break;
                    case PropertyLabelType.NOTE:
                    case PropertyLabelType.NICKNAME:
                    default:
                        type1 = property.Name;
                        break;
                }

                lbName.Text = string.IsNullOrEmpty(property.Name) ? type1 : property.Name;
            }
            lbValue.Text = property.Value;
        }

        /// <summary>
        /// Returns an empty string unless labelId parses as an integer and the list has a label of
        /// this.type with a non-empty name. The original string, not the parsed number, is what
        /// gets passed to Find.
        /// </summary>
        private string GetLabel(string labelId, IContactPropertyLabelList labels)
        {
            int id = -1;
            if (int.TryParse(labelId, out id))
            {
                var label = labels.Find(labelId, this.type);
                if (label != null && !string.IsNullOrEmpty(label.Name))
                {
                    return label.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the caption and adds a tooltip when the measured text is wider than the caption
        /// label.
        /// </summary>
        private void AsignLabel(string value)
        {
            var width = TextRenderer.MeasureText(value, lbName.Font).Width;
            lbName.Text = value;
            if (width > lbName.Width)
                lbName.ToolTip = value;
        }

        /// <summary>
        /// The caption is the looked-up label, or else the raw name.
        /// </summary>
        private void LoadData(IContactDateProperty property, IContactPropertyLabelList labels)
        {
            string label = GetLabel(property.Name, labels);
            lbName.Text = label;
            if (string.IsNullOrEmpty(label))
            {
                lbName.Text = property.Name;
            }
            var value = property.Value.Date;
            if (value.Year == 1604) //不含年份
            {
                // For example, 1604-03-15 shows as "03-15".
                lbValue.Text = property.Value.ToString("MM-dd");
            }
            else
            {
                // Otherwise the full date is shown, or the localized N/A text when Ticks is
                // negative.
                lbValue.Text = property.Value.Ticks < 0 ? ML.GetText("INF_Unknown_Numbers", "N/A") : property.Value.ToString("yyyy-MM-dd");
            }
        }

        private void ContactNormalPropertyUIItem_Layout(object sender, WUL.Ctrls.GLayoutEventArgs e)
        {
            // Puts the value's top edge level with the caption whenever layout runs.
            this.lbValue.Top = this.lbName.Top;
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
        /// Places the caption at x 3 with a width of 96 and the value at x 100, and attaches the
        /// Layout handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbName = new WUL.Ctrls.GLabel();
            this.lbValue = new WUL.Ctrls.GLabel();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbName.ForeColor = System.Drawing.Color.Gray;
            this.lbName.Location = new System.Drawing.Point(3, 4);
            this.lbName.Margin = new System.Windows.Forms.Padding(0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(96, 18);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "Name";
            this.lbName.WordWrap = false;
            // 
            // lbValue
            // 
            this.lbValue.AutoHeight = true;
            this.lbValue.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbValue.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbValue.Location = new System.Drawing.Point(100, 4);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(115, 16);
            this.lbValue.TabIndex = 2;
            this.lbValue.Text = "Name";
            // 
            // BRContactNormalPropertyItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.GControls.Add(this.lbName);
            this.GControls.Add(this.lbValue);
            this.Name = "BRContactNormalPropertyItem";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(218, 23);
            this.Layout += new WUL.Ctrls.GLayoutEventHandler(this.ContactNormalPropertyUIItem_Layout);
            this.ResumeLayout(false);
        }
    }
}
