/*
 * Plays the connection animation page: a static device and PC picture, a progress bar and a status
 * line, then three GIFs that hand off to each other and end by raising AnimationFinish once.
 * ShowPage runs on load and can be called again; it resets everything to the static state and
 * picks the device picture by the current device's platform. ShowConnentedGIF starts the GIFs.
 * Frame 2 of the device GIF swaps the static pictures for the connecting strip, whose frame
 * callbacks set the connected text and finally raise the finish event.
 */
using System;
using System.Windows.Forms;
using WUL.Ctrls;
using GALTENEX.UI.Main;
using System.IO;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Connection
{
    public class ConnectingPage : GUserControl
    {
        public event EventHandler AnimationFinish;
        string appExcuteDirPath;
        public ConnectingPage()
        {
            this.InitializeComponent();
            imgDevice_A.InitialImage = null;
            imgPC_A.InitialImage = null;
            imgConnecting.InitialImage = null;
            appExcuteDirPath = Path.GetDirectoryName(Application.ExecutablePath);
            // Both GIF paths are built under the skin path's GIF folder. The device GIF path is
            // set later in ShowPage because it depends on the platform.
            imgConnecting.ImageLocation = Path.Combine(Path.Combine(WUL.Engine.SkinEngine.SkinPath,"GIF"),"connected.gif");
            imgPC_A.ImageLocation = Path.Combine(Path.Combine(WUL.Engine.SkinEngine.SkinPath,"GIF"),"connected_pc.gif");
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.ShowPage();
        }

        public void UpdateCurStatus(string text)
        {
            lblConnecting.Text = text;
        }

        public void UpdateProgress(int progress)
        {
            // Only values above 100 are capped; for example, 130 becomes 100.
            if (progress > 100)
            {
                progress = 100;
            }
            this.pbConnectProgress.Value = progress;
        }

        public void ShowConnentedGIF()
        {
            // A hidden page skips the animation and raises AnimationFinish at once, so the caller
            // still gets its completion signal.
            if (!this.Visible)
            {
                DoAnimate();
                return;
            }
            this.lblConnecting.Text = MainConstant.DeviceConnectedStr;
            this.imgDevice_A.Visible = true;
            this.imgDevice_A.AnimateFrame = 0;
            this.imgDevice_A.Animated = true;
            this.imgPC_A.Visible = true;
            this.imgPC_A.AnimateFrame = 0;
            this.imgPC_A.Animated = true;
            this.imgConnecting.Animated = true;
            this.imgConnecting.AnimateFrame = 0;
            this.imgConnecting.Visible = true;
        }

        private void imgConnecting_FrameChanged(object sender, EventArgs e)
        {
            int frame = this.imgConnecting.AnimateFrame;
            // Uses integer math on the frame count: with 21 frames the connected text is set at
            // frame 10, and the finish event is raised from frame 19 on.
            if (frame == (this.imgConnecting.AnimateFrameCount - 1) / 2)
            {
                this.lblConnecting.Text = MainConstant.DeviceConnectedStr;
            }
            else if (frame >= (this.imgConnecting.AnimateFrameCount - 2))
            {
                this.DoAnimate();
            }
        }

        private void DoAnimate()
        {
            EventHandler handler = this.AnimationFinish;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
                // Clearing the event makes the finish one-shot. Later frames at or past the
                // threshold, or a later ShowConnentedGIF on a hidden page, raise nothing until a
                // handler subscribes again.
                this.AnimationFinish = null;
            }
        }
        
        private void imgDevice_A_FrameChanged(object sender, EventArgs e)
        {
            if (imgDevice_A.AnimateFrame == 2)
            {
                this.imgDevice.Visible = false;
                this.imgPC.Visible = false;
                this.imgConnecting.Visible = true;
            }
        }

        public void ShowPage()
        {
            this.pbConnectProgress.Value = 0;
            this.imgDevice.Visible = true;
            // Reads MainForm.CurrentDevice, so a current device must be set before the page loads.
            // Non-Android devices get the ImgConnecting skin and connected_device.gif; Android
            // gets the phone skin and connected_device_a.gif.
            if (MainForm.CurrentDevice.DeviceInfo.OSPlatform!= ZALRELIN.Device.MobilePlatformID.Android)
            {
                this.imgDevice.SkinName = "ImgConnecting";
                this.imgDevice_A.ImageLocation = Path.Combine(Path.Combine(WUL.Engine.SkinEngine.SkinPath, "GIF"), "connected_device.gif");
            }
            else
            {
                this.imgDevice.SkinName = "ImgPhone(Connecting)";
                this.imgDevice_A.ImageLocation = Path.Combine(Path.Combine(WUL.Engine.SkinEngine.SkinPath, "GIF"), "connected_device_a.gif");
            }
            this.imgDevice_A.Visible = false;
            this.imgDevice_A.Animated = false;
            this.imgPC_A.Visible = false;
            this.imgPC_A.Animated = false;
            this.imgConnecting.AnimateFrame = 0;
            this.imgConnecting.Visible = false;
            this.imgConnecting.Animated = false;
            this.imgDevice.Visible = true;
            this.imgPC.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pbConnectProgress = new WUL.Ctrls.GProgressBar();
            this.lblConnecting = new WUL.Ctrls.GLabel();
            this.imgConnecting = new WUL.Ctrls.GImage();
            this.imgDevice = new WUL.Ctrls.GImage();
            this.imgPC = new WUL.Ctrls.GImage();
            this.imgPC_A = new WUL.Ctrls.GImage();
            this.imgDevice_A = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgConnecting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice_A)).BeginInit();
            this.SuspendLayout();
            // 
            // pbConnectProgress
            // 
            this.pbConnectProgress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pbConnectProgress.ForeColor = System.Drawing.Color.White;
            this.pbConnectProgress.Location = new System.Drawing.Point(390, 301);
            this.pbConnectProgress.Name = "pbConnectProgress";
            this.pbConnectProgress.ShowPercent = false;
            this.pbConnectProgress.Size = new System.Drawing.Size(176, 2);
            this.pbConnectProgress.SkinName = "ConnectedProgressBar";
            this.pbConnectProgress.TabIndex = 2;
            this.pbConnectProgress.TabStop = false;
            // 
            // lblConnecting
            // 
            this.lblConnecting.AutoHeight = true;
            this.lblConnecting.Font = new System.Drawing.Font("Open Sans", 10.5F);
            this.lblConnecting.ForeColor = System.Drawing.Color.FromArgb(0, 163, 227);
            this.lblConnecting.Location = new System.Drawing.Point(366, 333);
            this.lblConnecting.Name = "lblConnecting";
            this.lblConnecting.Size = new System.Drawing.Size(213, 19);
            this.lblConnecting.TabIndex = 1;
            this.lblConnecting.Text = "connecting...";
            this.lblConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgConnecting
            // 
            this.imgConnecting.Location = new System.Drawing.Point(389, 281);
            this.imgConnecting.Name = "imgConnecting";
            this.imgConnecting.Rewind = false;
            this.imgConnecting.Size = new System.Drawing.Size(178, 42);
            this.imgConnecting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgConnecting.TabIndex = 3;
            this.imgConnecting.Visible = false;
            this.imgConnecting.FrameChanged += new System.EventHandler(this.imgConnecting_FrameChanged);
            // 
            // imgDevice
            // 
            this.imgDevice.Location = new System.Drawing.Point(110, 90);
            this.imgDevice.Name = "imgDevice";
            this.imgDevice.Size = new System.Drawing.Size(250, 426);
            this.imgDevice.SkinName = "ImgConnecting";
            this.imgDevice.TabIndex = 4;
            // 
            // imgPC
            // 
            this.imgPC.Location = new System.Drawing.Point(585, 180);
            this.imgPC.Name = "imgPC";
            this.imgPC.Size = new System.Drawing.Size(440, 284);
            this.imgPC.SkinName = "ImgConnecting(1)";
            this.imgPC.TabIndex = 5;
            // 
            // imgPC_A
            // 
            this.imgPC_A.Location = new System.Drawing.Point(585, 180);
            this.imgPC_A.Name = "imgPC_A";
            this.imgPC_A.Rewind = false;
            this.imgPC_A.Size = new System.Drawing.Size(440, 284);
            this.imgPC_A.TabIndex = 14;
            // 
            // imgDevice_A
            // 
            this.imgDevice_A.Location = new System.Drawing.Point(110, 90);
            this.imgDevice_A.Name = "imgDevice_A";
            this.imgDevice_A.Rewind = false;
            this.imgDevice_A.Size = new System.Drawing.Size(250, 426);
            this.imgDevice_A.TabIndex = 15;
            this.imgDevice_A.FrameChanged += new System.EventHandler(this.imgDevice_A_FrameChanged);
            // 
            // ConnectingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.GControls.Add(this.lblConnecting);
            this.GControls.Add(this.pbConnectProgress);
            this.GControls.Add(this.imgConnecting);
            this.GControls.Add(this.imgDevice);
            this.GControls.Add(this.imgPC);
            this.GControls.Add(this.imgPC_A);
            this.GControls.Add(this.imgDevice_A);
            this.Name = "ConnectingPage";
            this.Size = new System.Drawing.Size(1130, 625);
            ((System.ComponentModel.ISupportInitialize)(this.imgConnecting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDevice_A)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        
        private GImage imgConnecting;
        private GProgressBar pbConnectProgress;
        private GLabel lblConnecting;
        private GImage imgDevice;
        private GImage imgPC;
        private GImage imgDevice_A;
        private GImage imgPC_A;


        #endregion
    }
}
