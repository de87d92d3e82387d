/*
 * An empty 200 × 10 control with no child controls or logic, usable as blank space between other
 * contact items.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    internal class ContactGapItem : GUserControl
    {
        private System.ComponentModel.IContainer components;

        public ContactGapItem()
        {
            InitializeComponent();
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
        /// Sets only size, fore color and name; no child controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ContactGapUIItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.Name = "ContactGapUIItem";
            this.Size = new System.Drawing.Size(200, 10);
            this.ResumeLayout(false);

        }
    }
}
