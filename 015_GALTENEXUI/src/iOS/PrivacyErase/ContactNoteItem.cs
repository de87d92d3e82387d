/*
 * Shows the first entry of a string property list as a wrapping value label. Above it sit a
 * separator line and a localized "Note" heading, which appear only when the type is NOTE. Whenever
 * the bottom-docked value label changes size, the control's height is recalculated to follow it.
 */
using ZALRELIN.Device;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// 备忘录
    /// </summary>
    [ToolboxItem(false)]
    internal class ContactNoteItem : GUserControl
    {
        /// <summary>
        /// Set by the constructor before LoadData, which reads it to decide whether the heading is
        /// shown.
        /// </summary>
        private PropertyLabelType type;
        private System.ComponentModel.IContainer components;
        private WUL.Ctrls.GLabel lbNodeValue;
        private WUL.Ctrls.GImage imgLine;
        private WUL.Ctrls.GLabel lbNode;

        #region init

        public ContactNoteItem()
        {
            this.InitializeComponent();
        }

        public ContactNoteItem(IContactStringPropertyList proList, PropertyLabelType type)
            : this()
        {
            this.type = type;
            this.LoadData(proList);
        }

        #endregion init

        #region check

        /// <summary>
        /// 显示备忘录数据
        /// </summary>
        /// <param name="proList">备忘录数据列表</param>
        /// <returns>有数据时返回true，否则返回false</returns>
        public bool LoadData(IContactStringPropertyList proList)
        {
            // With an empty list, the value label keeps its previous text and false is returned;
            // only index 0 is ever shown.
            bool b = false;
            //只显示一个备忘录
            if (proList.Count > 0)
            {
                var data = proList[0];
                lbNodeValue.Text = data.Value;
                b = true;
            }

            // The heading and line visibility and the heading text are reset on every call,
            // whether or not data was found.
            this.imgLine.Visible = this.lbNode.Visible = this.type == PropertyLabelType.NOTE;
            lbNode.Text = ML.GetText("INF_Note", "Note");

            return b;
        }

        #endregion

        private void lbNodeValue_SizeChanged(object sender, EventArgs e)
        {
            // For NOTE the height is the value plus the heading, for example 16 + 32 = 48 at
            // designer sizes; the 1-pixel line and the padding are not counted.
            if (this.type == PropertyLabelType.NOTE) this.Height = this.lbNodeValue.Height + this.lbNode.Height;
            else this.Height = this.lbNodeValue.Height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the value label to the bottom and the line and heading to the top, and hooks the
        /// value's SizeChanged to the height handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNodeValue = new WUL.Ctrls.GLabel();
            this.imgLine = new WUL.Ctrls.GImage();
            this.lbNode = new WUL.Ctrls.GLabel();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNodeValue
            // 
            this.lbNodeValue.AutoHeight = true;
            this.lbNodeValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbNodeValue.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbNodeValue.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbNodeValue.Location = new System.Drawing.Point(3, 34);
            this.lbNodeValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lbNodeValue.Name = "lbNodeValue";
            this.lbNodeValue.Size = new System.Drawing.Size(214, 16);
            this.lbNodeValue.SizeChanged += new System.EventHandler(this.lbNodeValue_SizeChanged);
            // 
            // imgLine
            // 
            this.imgLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.imgLine.BackColor = System.Drawing.Color.FromArgb(232, 234, 236);
            this.imgLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgLine.Location = new System.Drawing.Point(3, 1);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new System.Drawing.Size(214, 1);
            this.imgLine.TabIndex = 15;
            // 
            // lbNode
            // 
            this.lbNode.AutoEllipsis = true;
            this.lbNode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbNode.Font = new System.Drawing.Font("Tahoma", 9.5f);
            this.lbNode.ForeColor = System.Drawing.Color.Gray;
            this.lbNode.Location = new System.Drawing.Point(3, 2);
            this.lbNode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbNode.Name = "lbNode";
            this.lbNode.Size = new System.Drawing.Size(214, 32);
            this.lbNode.TabIndex = 16;
            this.lbNode.Text = "Note";
            this.lbNode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNode.WordWrap = false;
            // 
            // BRContactNoteItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.GControls.Add(this.lbNodeValue);
            this.GControls.Add(this.imgLine);
            this.GControls.Add(this.lbNode);
            this.Name = "BRContactNoteItem";
            this.Padding = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.Size = new System.Drawing.Size(220, 50);
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
