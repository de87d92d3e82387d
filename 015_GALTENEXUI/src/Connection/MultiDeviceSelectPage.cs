using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// Shown when several devices are plugged in: one tile per device; clicking a tile raises
    /// DeviceItemClickHandler with that device.
    /// </summary>
    [ToolboxItem(false)]
    public class MultiDeviceSelectPage : GUserControl
    {
        private const int TileMargin = 10;

        /// <summary>
        /// Raised with the device of the tile the user clicked.
        /// </summary>
        public event DeviceItemClickEventHandler DeviceItemClickHandler;

        public MultiDeviceSelectPage(IMobileDevice[] devices)
        {
            InitializeComponent();

            int count = 0;
            if (devices != null)
            {
                foreach (IMobileDevice device in devices)
                {
                    if (device == null)
                    {
                        continue;
                    }
                    ConnectingDeviceListItem item = new ConnectingDeviceListItem(device);
                    item.Margin = new Padding(TileMargin);
                    // The tile's picture and name cover it, so their clicks are taken as well.
                    EventHandler click = delegate { this.OnItemClick(item); };
                    item.Click += click;
                    foreach (GControl child in item.GControls)
                    {
                        child.Click += click;
                    }
                    this.pnlDevices.GControls.Add(item);
                    count++;
                }
            }

            // The tiles sit in one centred row when they fit, otherwise they wrap and scroll.
            int tileWidth = 226 + 2 * TileMargin;
            int width = Math.Min(Math.Max(count, 1) * tileWidth, 1130 - 2 * 100);
            this.pnlDevices.Width = width;
            this.pnlDevices.Left = (1130 - this.pnlDevices.Width) / 2;
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.lbTitle.Text = ML.GetText("INF_MultiDeviceTitle", "More than one device is connected");
            this.lbTip.Text = ML.GetText("INF_MultiDeviceTip", "Click the device you want to connect.");
        }

        private void OnItemClick(ConnectingDeviceListItem item)
        {
            if (this.DeviceItemClickHandler != null)
            {
                this.DeviceItemClickHandler(item.Device);
            }
        }

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbTitle = new WUL.Ctrls.GLabel();
            this.lbTip = new WUL.Ctrls.GLabel();
            this.pnlDevices = new WUL.Ctrls.GFlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbTitle.Location = new System.Drawing.Point(100, 40);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(930, 36);
            this.lbTitle.Text = "More than one device is connected";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTip
            // 
            this.lbTip.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbTip.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbTip.Location = new System.Drawing.Point(100, 80);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(930, 24);
            this.lbTip.Text = "Click the device you want to connect.";
            this.lbTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDevices
            // 
            this.pnlDevices.AutoScroll = true;
            this.pnlDevices.Location = new System.Drawing.Point(100, 130);
            this.pnlDevices.Name = "pnlDevices";
            this.pnlDevices.Size = new System.Drawing.Size(930, 400);
            // 
            // MultiDeviceSelectPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.GControls.Add(this.lbTitle);
            this.GControls.Add(this.lbTip);
            this.GControls.Add(this.pnlDevices);
            this.Name = "MultiDeviceSelectPage";
            this.Size = new System.Drawing.Size(1130, 626);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GLabel lbTitle;
        private WUL.Ctrls.GLabel lbTip;
        private WUL.Ctrls.GFlowLayoutPanel pnlDevices;
        #endregion
    }
}
