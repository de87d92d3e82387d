/*
 * Wizard page that shows the current device's name, model, OS version and serial number. Each is a
 * row with an icon, a gray caption and a value label, and a large device image sits beside them.
 * The constructor builds the controls and recolors the heading. LoadDeviceInfo copies the fields
 * from MainForm.CurrentDevice as they are at call time, so the values change only when it is
 * called again.
 */
using GALTENEX.UI.Main;
using GALTENEX.UI.Utils;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class DeviceInfoWizardPage : WUL.Ctrls.GWizardPage {
        private System.ComponentModel.IContainer components;
        private GPanel pnlInfo;
        private GLabel lbInformation;
        private GImage gImage2;
        private GImage gImage1;
        private GPanel pnlDevice;
        private GImage imgSerialNumber;
        private GImage imgDevVersion;
        private GImage imgDevType;
        private GImage imgDeviceName;
        private GLabel labSerialNumber;
        private GLabel labDeviceVersion;
        private GLabel labDeviceType;
        private GLabel labDeviceName;
        private GLabel lbSerialNumber;
        private GLabel lbDeviceVersion;
        private GLabel lbDeviceType;
        private GLabel lbDeviceName;
        private GImage imgBigDevice;

        public DeviceInfoWizardPage() {
          InitializeComponent();
          // Set after InitializeComponent so it replaces the heading color set there.
          lbInformation.ForeColor = CommonNewUtil.WindowTitle;
        }

        //Device Information
        public void LoadDeviceInfo() {
            var device = MainForm.CurrentDevice;
            labDeviceName.Text = device.DeviceInfo.DisplayName;
            labDeviceType.Text = device.DeviceInfo.Model;
            labDeviceVersion.Text = device.DeviceInfo.OSVersion;
            labSerialNumber.Text = device.DeviceInfo.SerialNumber;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions sit at x=20 and values at x=167, with rows about 48 px apart.
        /// </summary>
        private void InitializeComponent() {
            this.pnlInfo = new GPanel();
            this.lbInformation = new GLabel();
            this.gImage2 = new GImage();
            this.gImage1 = new GImage();
            this.pnlDevice = new GPanel();
            this.imgSerialNumber = new GImage();
            this.imgDevVersion = new GImage();
            this.imgDevType = new GImage();
            this.imgDeviceName = new GImage();
            this.labSerialNumber = new GLabel();
            this.labDeviceVersion = new GLabel();
            this.labDeviceType = new GLabel();
            this.labDeviceName = new GLabel();
            this.lbSerialNumber = new GLabel();
            this.lbDeviceVersion = new GLabel();
            this.lbDeviceType = new GLabel();
            this.lbDeviceName = new GLabel();
            this.imgBigDevice = new GImage();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).BeginInit();
            this.pnlDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBigDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInfo
            // 
            this.pnlInfo.GControls.Add(this.lbInformation);
            this.pnlInfo.GControls.Add(this.gImage2);
            this.pnlInfo.GControls.Add(this.gImage1);
            this.pnlInfo.GControls.Add(this.pnlDevice);
            this.pnlInfo.Location = new System.Drawing.Point(100, 185);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(444, 288);
            // 
            // lbInformation
            // 
            this.lbInformation.AutoHeight = true;
            this.lbInformation.Font = new System.Drawing.Font("Tahoma", 14.5F);
            this.lbInformation.ForeColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lbInformation.Location = new System.Drawing.Point(0, 14);
            this.lbInformation.Name = "lbInformation";
            this.lbInformation.Size = new System.Drawing.Size(242, 24);
            this.lbInformation.Text = "Information";
            // 
            // gImage2
            // 
            this.gImage2.Location = new System.Drawing.Point(0, 266);
            this.gImage2.Name = "gImage2";
            this.gImage2.Size = new System.Drawing.Size(361, 1);
            this.gImage2.SkinName = "ImgLine";
            // 
            // gImage1
            // 
            this.gImage1.Location = new System.Drawing.Point(0, 52);
            this.gImage1.Name = "gImage1";
            this.gImage1.Size = new System.Drawing.Size(361, 1);
            this.gImage1.SkinName = "ImgLine";
            // 
            // pnlDevice
            // 
            this.pnlDevice.GControls.Add(this.imgSerialNumber);
            this.pnlDevice.GControls.Add(this.imgDevVersion);
            this.pnlDevice.GControls.Add(this.imgDevType);
            this.pnlDevice.GControls.Add(this.imgDeviceName);
            this.pnlDevice.GControls.Add(this.labSerialNumber);
            this.pnlDevice.GControls.Add(this.labDeviceVersion);
            this.pnlDevice.GControls.Add(this.labDeviceType);
            this.pnlDevice.GControls.Add(this.labDeviceName);
            this.pnlDevice.GControls.Add(this.lbSerialNumber);
            this.pnlDevice.GControls.Add(this.lbDeviceVersion);
            this.pnlDevice.GControls.Add(this.lbDeviceType);
            this.pnlDevice.GControls.Add(this.lbDeviceName);
            this.pnlDevice.Location = new System.Drawing.Point(2, 61);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(421, 197);
            this.pnlDevice.TabIndex = 1;
            // 
            // imgSerialNumber
            // 
            this.imgSerialNumber.Location = new System.Drawing.Point(0, 161);
            this.imgSerialNumber.Name = "imgSerialNumber";
            this.imgSerialNumber.Size = new System.Drawing.Size(20, 20);
            this.imgSerialNumber.SkinName = "ImgDeviceIcon(SerialNumber)";
            // 
            // imgDevVersion
            // 
            this.imgDevVersion.Location = new System.Drawing.Point(0, 113);
            this.imgDevVersion.Name = "imgDevVersion";
            this.imgDevVersion.Size = new System.Drawing.Size(20, 20);
            this.imgDevVersion.SkinName = "ImgDeviceIcon(4)";
            // 
            // imgDevType
            // 
            this.imgDevType.Location = new System.Drawing.Point(0, 66);
            this.imgDevType.Name = "imgDevType";
            this.imgDevType.Size = new System.Drawing.Size(20, 20);
            this.imgDevType.SkinName = "ImgDeviceIcon(Type)";
            // 
            // imgDeviceName
            // 
            this.imgDeviceName.Location = new System.Drawing.Point(0, 17);
            this.imgDeviceName.Name = "imgDeviceName";
            this.imgDeviceName.Size = new System.Drawing.Size(20, 20);
            this.imgDeviceName.SkinName = "ImgDeviceIcon(Name)";
            // 
            // labSerialNumber
            // 
            this.labSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labSerialNumber.AutoEllipsis = true;
            this.labSerialNumber.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labSerialNumber.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labSerialNumber.Location = new System.Drawing.Point(167, 159);
            this.labSerialNumber.Name = "labSerialNumber";
            this.labSerialNumber.Size = new System.Drawing.Size(228, 25);
            this.labSerialNumber.TabIndex = 9;
            this.labSerialNumber.Text = "Serial Number";
            this.labSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDeviceVersion
            // 
            this.labDeviceVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labDeviceVersion.AutoEllipsis = true;
            this.labDeviceVersion.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labDeviceVersion.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labDeviceVersion.Location = new System.Drawing.Point(167, 111);
            this.labDeviceVersion.Name = "labDeviceVersion";
            this.labDeviceVersion.Size = new System.Drawing.Size(228, 25);
            this.labDeviceVersion.TabIndex = 8;
            this.labDeviceVersion.Text = "Device Version";
            this.labDeviceVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDeviceType
            // 
            this.labDeviceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labDeviceType.AutoEllipsis = true;
            this.labDeviceType.AutoToolTip = false;
            this.labDeviceType.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labDeviceType.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labDeviceType.Location = new System.Drawing.Point(167, 64);
            this.labDeviceType.Name = "labDeviceType";
            this.labDeviceType.Size = new System.Drawing.Size(228, 25);
            this.labDeviceType.TabIndex = 7;
            this.labDeviceType.Text = "Device Type";
            this.labDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDeviceName
            // 
            this.labDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labDeviceName.AutoEllipsis = true;
            this.labDeviceName.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.labDeviceName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.labDeviceName.Location = new System.Drawing.Point(167, 15);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new System.Drawing.Size(228, 25);
            this.labDeviceName.TabIndex = 6;
            this.labDeviceName.Text = "Device Name";
            this.labDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSerialNumber.AutoEllipsis = true;
            this.lbSerialNumber.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbSerialNumber.ForeColor = System.Drawing.Color.Gray;
            this.lbSerialNumber.Location = new System.Drawing.Point(20, 163);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(130, 17);
            this.lbSerialNumber.TabIndex = 4;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeviceVersion
            // 
            this.lbDeviceVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDeviceVersion.AutoEllipsis = true;
            this.lbDeviceVersion.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbDeviceVersion.ForeColor = System.Drawing.Color.Gray;
            this.lbDeviceVersion.Location = new System.Drawing.Point(20, 115);
            this.lbDeviceVersion.Name = "lbDeviceVersion";
            this.lbDeviceVersion.Size = new System.Drawing.Size(130, 17);
            this.lbDeviceVersion.TabIndex = 3;
            this.lbDeviceVersion.Text = "Device Version";
            this.lbDeviceVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeviceType
            // 
            this.lbDeviceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDeviceType.AutoEllipsis = true;
            this.lbDeviceType.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbDeviceType.ForeColor = System.Drawing.Color.Gray;
            this.lbDeviceType.Location = new System.Drawing.Point(20, 68);
            this.lbDeviceType.Name = "lbDeviceType";
            this.lbDeviceType.Size = new System.Drawing.Size(130, 17);
            this.lbDeviceType.TabIndex = 2;
            this.lbDeviceType.Text = "Device Type";
            this.lbDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDeviceName.AutoEllipsis = true;
            this.lbDeviceName.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbDeviceName.ForeColor = System.Drawing.Color.Gray;
            this.lbDeviceName.Location = new System.Drawing.Point(20, 19);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Size = new System.Drawing.Size(130, 17);
            this.lbDeviceName.TabIndex = 1;
            this.lbDeviceName.Text = "Device Name";
            this.lbDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgBigDevice
            // 
            this.imgBigDevice.Location = new System.Drawing.Point(545, 108);
            this.imgBigDevice.Name = "imgBigDevice";
            this.imgBigDevice.Size = new System.Drawing.Size(250, 426);
            this.imgBigDevice.SkinName = "DeviceInfoImg";
            // 
            // DeviceInfoWizardPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlInfo);
            this.GControls.Add(this.imgBigDevice);
            this.Name = "DeviceInfoWizardPage";
            this.Size = new System.Drawing.Size(860, 570);
            this.pnlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gImage1)).EndInit();
            this.pnlDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBigDevice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
