/*
 * A list row with a single docked label, used as the sender-name or timestamp row in the chat
 * view. Its height is recomputed in each constructor from the label's auto height plus the
 * vertical padding that constructor sets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    //此类是（SocialAppDetialPnl）详细信息图像用户控件的一个成员
    //相当于输入“To：”时的Panel
    //是一个自定义的标签项控件显示直接显示接收短信的对象
    class SocialAppCommonListItem : GCustomListItem
    {
        private IContainer components = null;
        private GLabel lbContent;

        public SocialAppCommonListItem(string name, int controlWidth)
        {
            // Sets a 5 px top padding, so Height becomes the label height plus 5.
            InitializeComponent();
            base.Padding = new Padding(0, 5, 0, 0);
            this.lbContent.Text = name;
            base.Height = this.lbContent.Height + base.Padding.Vertical ;
        }

        public SocialAppCommonListItem(string name, int controlWidth, ContentAlignment textAlign)
            : this(name, controlWidth)
        {
            // The chained constructor runs first. This one then switches to 5 px top and bottom
            // padding and recomputes the height as label height plus 10.
            base.Padding = new Padding(0, 5, 0, 5);
            this.lbContent.TextAlign = textAlign;
            base.Height = this.lbContent.Height + base.Padding.Vertical;
        }

        public SocialAppCommonListItem(string smsListTilte)
        {
            InitializeComponent();
            // Uses bottom padding only and a smaller regular font. The height is computed after
            // the font change, so it follows the smaller text.
            base.Padding = new Padding(0, 0, 0, 5);

            this.lbContent.TextAlign = ContentAlignment.MiddleCenter;
            this.lbContent.Text = smsListTilte;
            this.lbContent.Font = new Font(this.lbContent.Font.FontFamily, 8, FontStyle.Regular);

            base.Height = this.lbContent.Height + base.Padding.Vertical;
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
        /// These designer defaults, padding and font included, are overwritten by the constructors
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbContent = new GLabel();
            this.SuspendLayout();
            // 
            // lbContent
            // 
            this.lbContent.AutoHeight = true;
            this.lbContent.Dock = DockStyle.Top;
            this.lbContent.Font = new Font("Tahoma", 8.5F, FontStyle.Bold);
            this.lbContent.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbContent.Location = new Point(0, 5);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new Size(305, 14);
            this.lbContent.Text = "gLabel1";
            this.lbContent.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SocialAppCommonListItem
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.GControls.Add(this.lbContent);
            this.Name = "BRSmsCommonListItem";
            this.Padding = new Padding(0, 5, 0, 5);
            this.Size = new Size(305, 20);
            this.ResumeLayout(false);
        }

    }
}
