/*
 * A selectable card for one connected mobile device, showing its name and a picture whose skins
 * follow hover and selection. The constructor subscribes to the device's info-changed event, which
 * reloads the name through SafeBeginInvoke. OnLoad loads the name, picks the device kind once,
 * then paints. UpdateItemSkin is the one painter used by hover, load and the Checked setter. A
 * press anywhere on the card checks it and unchecks every sibling card in the parent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.Connection
{
    /// <summary>
    /// 未连接设备列表项
    /// </summary>
    [ToolboxItem(false)]
    public class ConnectingDeviceListItem : GUserControl
    {
        enum DeviceKind
        {
            iPhone,
            iPad,
            Android,
        }

        private ZALRELIN.Device.IMobileDevice device;

        private bool isChecked;

        public ConnectingDeviceListItem(ZALRELIN.Device.IMobileDevice device)
        {
            InitializeComponent();
            this.device = device;
            this.device.Connection.DeviceInfo.Changed += new EventHandler(OnDeviceInfoChanged);
        }

        void OnDeviceInfoChanged(object sender, EventArgs e)
        {
            // Passes the same sender and args to SafeBeginInvoke instead of calling LoadInfo here,
            // so the label is written only from OnSafeDeviceInfoChanged.
            SafeBeginInvoke(new EventHandler(OnSafeDeviceInfoChanged), sender, e);
        }

        private void OnSafeDeviceInfoChanged(object sender, EventArgs e)
        {
            LoadInfo();
        }

        private void LoadInfo()
        {
            string deviceName = device.Connection.DeviceInfo.DisplayName;

            // A null or empty display name falls back to manufacturer and model; for example,
            // manufacturer Foo and model Bar give the label "Foo Bar".
            if (string.IsNullOrEmpty(deviceName))
            {
                deviceName = string.Format("{0} {1}", device.Connection.DeviceInfo.Manufacturer, device.Connection.DeviceInfo.Model);
            }
            lbDeviceName.Text = deviceName;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadInfo();

            // The Android platform is checked first. Any other platform counts as an iPad when the
            // lowercased model contains "ipad" (a model "My IPAD" matches), and as an iPhone
            // otherwise.
            if (device.Connection.DeviceInfo.OSPlatform == ZALRELIN.Device.MobilePlatformID.Android)
            {
                deviceKind = DeviceKind.Android;
            }
            else
            {
                if (device.Connection.DeviceInfo.Model.ToLower().Contains("ipad"))
                {
                    deviceKind = DeviceKind.iPad;
                }
                else
                {
                    deviceKind = DeviceKind.iPhone;
                }
            }
            UpdateItemSkin(false);
        }

        /// <summary>
        /// Set only in OnLoad; before that it holds the default value iPhone, so a repaint before
        /// load uses the iPhone pictures.
        /// </summary>
        private DeviceKind deviceKind;
        private void UpdateItemSkin(bool isHot)
        {
            // A checked card always paints its hot pictures and background index 2; otherwise the
            // background is index 1 when hot and 0 when idle.
            if (this.Checked)
            {
                isHot = true;
                this.BackgroundSkin = "MultiDeviceBkg(2)";
            }
            else
            {
                this.BackgroundSkin = isHot ? "MultiDeviceBkg(1)" : "MultiDeviceBkg(0)";
            }

            string imgSkinName = string.Empty;
            // Picture skin indexes come in pairs per kind, even for idle and odd for hot: iPhone
            // 0/1, iPad 2/3, Android 4/5.
            switch (deviceKind)
            {
                case DeviceKind.iPhone:
                    if (isHot)
                    {
                        imgSkinName = "MultiDeviceImgs(1)";
                    }
                    else
                    {
                        imgSkinName = "MultiDeviceImgs(0)";
                    }
                    break;
                case DeviceKind.iPad:
                    if (isHot)
                    {
                        imgSkinName = "MultiDeviceImgs(3)";
                    }
                    else
                    {
                        imgSkinName = "MultiDeviceImgs(2)";
                    }
                    break;
                case DeviceKind.Android:
                    if (isHot)
                    {
                        imgSkinName = "MultiDeviceImgs(5)";
                    }
                    else
                    {
                        imgSkinName = "MultiDeviceImgs(4)";
                    }
                    break;
                default:
                    break;
            }
            imgDevice.SkinName = imgSkinName;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            UpdateItemSkin(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            UpdateItemSkin(false);
        }

        /// <summary>
        /// Wired in InitializeComponent to the card, its label and its picture, so a press on any
        /// of them selects the card; nothing happens while the card has no parent.
        /// </summary>
        void ItemMouseDown(object sender, MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                Checked = true;
                // Keeps one selection: each other ConnectingDeviceListItem among the parent's
                // GControls is unchecked, and other control types are skipped.
                foreach (GControl c in this.Parent.GControls)
                {
                    if (c is ConnectingDeviceListItem && c != this)
                    {
                        ConnectingDeviceListItem item = c as ConnectingDeviceListItem;
                        if (item != null)
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
        }

        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                // The new value doubles as the hot flag, so unchecking repaints the idle look even
                // while the pointer is still over the card.
                UpdateItemSkin(isChecked);
            }
        }

        public ZALRELIN.Device.IMobileDevice Device
        {
            get
            {
                return device;
            }
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.lbDeviceName = new WUL.Ctrls.GLabel();
            this.imgDevice = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDeviceName
            //
            this.lbDeviceName.AutoEllipsis = true;
            this.lbDeviceName.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbDeviceName.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbDeviceName.Location = new System.Drawing.Point(9, 309);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Size = new System.Drawing.Size(207, 22);
            this.lbDeviceName.Text = "gLabel1";
            this.lbDeviceName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbDeviceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ItemMouseDown);
            // 
            // imgDevice
            // 
            this.imgDevice.Location = new System.Drawing.Point(0, 0);
            this.imgDevice.Name = "imgDevice";
            this.imgDevice.Size = new System.Drawing.Size(226, 347);
            this.imgDevice.SkinName = "MultiDeviceImgs(0)";
            this.imgDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ItemMouseDown);
            // 
            // ConnectingDeviceListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi; 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.BackgroundSkin = "MultiDeviceBkg(0)";
            this.BorderColor = System.Drawing.Color.Transparent;
            this.GControls.Add(this.imgDevice);
            this.GControls.Add(this.lbDeviceName);
            this.Name = "ConnectingDeviceListItem";
            this.Size = new System.Drawing.Size(226, 347);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ItemMouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        private WUL.Ctrls.GImage imgDevice;
        private WUL.Ctrls.GLabel lbDeviceName;
        #endregion
    }
}
