/*
 * Displays a single text label as a list row, whose height is its label's height plus its vertical
 * padding. The constructor chosen sets the padding, alignment and font.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    class SmsCommonListItem : GCustomListItem
    {
        System.ComponentModel.IContainer components;
        GLabel lbContent;

        public SmsCommonListItem(string name, int controlWidth)
            : base()
        {
            InitializeComponent();
            this.Padding = new Padding(0, 5, 0, 0);
            lbContent.Text = name;
            // Height is computed after the padding is set, since it depends on Padding.Vertical.
            base.Height = lbContent.Height + base.Padding.Vertical;
        }

        /// <summary>
        /// Chains to the two-argument constructor, then sets padding on both sides. Height has to
        /// be recomputed because the padding changed.
        /// </summary>
        public SmsCommonListItem(string name, int controlWidth, ContentAlignment textAlign)
            : this(name, controlWidth)
        {
            this.Padding = new Padding(0, 5, 0, 5);
            lbContent.TextAlign = textAlign;
            base.Height = lbContent.Height + base.Padding.Vertical;
        }

        /// <summary>
        /// Title variant: centered, with a smaller regular font and bottom padding only. Height is
        /// set last so it uses the label height after the font change.
        /// </summary>
        public SmsCommonListItem(string smsListTilte)
            : base()
        {
            InitializeComponent();
            this.Padding = new Padding(0, 0, 0, 5);
            this.lbContent.TextAlign = ContentAlignment.MiddleCenter;
            lbContent.Text = smsListTilte;
            lbContent.Font = new Font(lbContent.Font.FontFamily, 8, FontStyle.Regular);
            base.Height = lbContent.Height + base.Padding.Vertical;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.lbContent = new WUL.Ctrls.GLabel();
            this.SuspendLayout();
            // 
            // lbContent
            // 
            this.lbContent.AutoHeight = true;
            this.lbContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbContent.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbContent.Location = new System.Drawing.Point(0, 5);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(305, 14);
            this.lbContent.Text = "gLabel1";
            this.lbContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SmsCommonListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.lbContent);
            this.Name = "BRSmsCommonListItem";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.Size = new System.Drawing.Size(305, 20);
            this.ResumeLayout(false);

        }
    }
}
