/*
 * Plays the connection-failed animation and slides in a panel of recovery hints. ShowPage resets
 * every image and starts tmrMove at 500 ms. The first tick switches the phone skin, starts the
 * phone and PC GIFs and drops the interval to 25 ms. Later ticks count up: at 20 the blurred PC
 * GIF appears, and from 21 pnlInfo slides right with a shrinking step until it reaches a
 * DPI-scaled target, which stops the timer. OnPageInactive stops the timer and restores the start
 * state. The Retry link raises RetryConnect for the owner to handle.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.iOSManager;
using ZALRELIN.BinaryProcess;
using ZALRELIN.SecurityKeyManager;
using ZALRELIN.Device;
using WUL.Core;
using WUL.Config;
using WUL.Ctrls;
using WUL.Forms;
using GALTENEX.Tasks;
using ZALRELIN.DeviceTransferConnection;
using Syromex.CBS;
using Syromex.Utilities.GA;

namespace GALTENEX.UI.Connection
{
    public partial class AndroidConnectFailedPage : GUserControl
    {
        /// <summary>
        /// Counts 25 ms ticks after the fast phase starts, about half a second until the blur shows
        /// at 20.
        /// </summary>
        private int ignoreTimes = 0;

        /// <summary>
        /// Pixels added per slide tick; it shrinks by decStep each tick down to a floor of decStep,
        /// giving a decelerating slide.
        /// </summary>
        private int moveStep = 75;
        private int decStep = 5;
        /// <summary>
        /// The start X is used unscaled, while destLeft passes through ScaleDpi before use.
        /// </summary>
        private int oriLeft = -314;
        private int destLeft = 100;

        private string animPath = string.Empty;

        public event EventHandler RetryConnect;

        public AndroidConnectFailedPage()
        {
            InitializeComponent();

            // The GIF folder is resolved beside the application path.
            this.animPath = Path.Combine(Path.GetDirectoryName(BaseConfig.AppPath), Path.Combine("Resources", @"Skin/Default/GIF"));
            this.imgPhone_A.InitialImage = null;
            this.imgPC_A.InitialImage = null;
            this.imgPCBlur.InitialImage = null;
            this.imgPhone_A.ImageLocation = System.IO.Path.Combine(animPath, AndroidConnectFailedPage.Img_Failed_Device);
            this.imgPC_A.ImageLocation = System.IO.Path.Combine(animPath, AndroidConnectFailedPage.Img_Failed_PC);
            this.imgPCBlur.ImageLocation = System.IO.Path.Combine(animPath, AndroidConnectFailedPage.Img_Failed_PC_Blur);

            // The panel starts out to the left, ready to slide in.
            pnlInfo.Left = oriLeft;
        }

        private void InitConnectFailUI()
        {
            this.imgPhone.Visible = true;
            this.imgPhone_A.Visible = false;
            this.imgPhone_A.Animated = false;
            this.imgPhone_A.AnimateFrame = 0;

            this.imgPC.Visible = true;
            this.imgPC_A.Visible = false;
            this.imgPC_A.Animated = false;
            this.imgPC_A.AnimateFrame = 0;
			
            this.imgPCBlur.Visible = false;
            this.imgPCBlur.Animated = false;
            this.imgPCBlur.AnimateFrame = 0;
        }

        public void OnPageInactive()
        {
            // Stopping first keeps a pending tick from moving the panel after it is reset.
            tmrMove.Stop();
            
            pnlInfo.Left = oriLeft;
            imgPhone_A.AnimateFrame = 0;
            imgPC_A.AnimateFrame = 0;
            imgPhone.SkinName = "ImgPhone(Connecting)";
            this.imgPhone.Visible = true;
            this.imgPC.Visible = true;
        }

        private void StartMoveTimer()
        {
            this.ignoreTimes = 0;
            moveStep = 75;
            decStep = 5;
            // 500 marks the first phase; tmrMove_Tick checks for exactly this value, so the two
            // must change together.
            tmrMove.Interval = 500;
            tmrMove.Start();
        }

        private void tmrMove_Tick(object sender, EventArgs e)
        {
            // On the first tick the interval is still 500; switching it to 25 means this branch
            // runs once per start.
            if (tmrMove.Interval == 500)
            {
                this.imgPhone.SkinName = "ImgPhone(ConnectFail)";
                this.imgPhone.Visible = true;
                this.imgPC.Visible = false;

                this.imgPhone_A.Visible = true;
                this.imgPhone_A.Animated = true;
                this.imgPC_A.Visible = true;
                this.imgPC_A.Animated = true;
                tmrMove.Interval = 25;
            }
            else
            {
                this.ignoreTimes++;
                if (this.ignoreTimes>=20)
                {
                    if (this.imgPC_A.Visible)
                    {
                        this.imgPCBlur.Visible = true;
                        this.imgPCBlur.Animated = true;
                        this.imgPC_A.Visible = true;
                    }

                    if (this.ignoreTimes >= 21)
                    {
                        MoveFailInfo();
                    }
                }
                
            }
        }

        /// <summary>
        /// Integer math, e.g. 100 at 144 DPI gives 100 * 144 / 96 = 150.
        /// </summary>
        private int ScaleDpi(int value)
        {
            return value * WUL.Forms.SkinUtils.PixelsPerInch / 96;
        }

        private void MoveFailInfo()
        {
            int imgDestLeft = ScaleDpi(destLeft);
            // At 96 DPI from -314, steps 75, 70, 65, 60, 55, 50, 45 reach -239, -169, -104, -44,
            // 11, 61, then 106 is clamped to 100; the next tick takes the else branch.
            if (pnlInfo.Left < imgDestLeft)
            {
                int newLeft = pnlInfo.Left + moveStep;
                moveStep -= decStep;
                if (moveStep <= decStep)
                {
                    moveStep = decStep;
                }

                pnlInfo.Left = newLeft < imgDestLeft ? newLeft : imgDestLeft;
            }
            else
            {
                // Once the panel is in place the static fail skin replaces the phone GIF and the
                // animation ends.
                this.imgPhone_A.Visible = false;
                this.imgPhone.Visible = true;
                imgPhone.SkinName = "ImgPhone(ConnectFail)";
                tmrMove.Stop();
            }
        }

        private void lblRetry_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            if (RetryConnect != null)
            {
                RetryConnect(sender, e);
            }
        }

        private void lblDownloadDriver_LinkClicked(object sender, GLinkLabelLinkClickedEventArgs e)
        {
            // When the configured page is empty, a fallback address is built from
            // CustomizeClient.PID.
            string downloadUrl = CustomizeClient.StringInfo("DownloadDriverPage");

            if (string.IsNullOrEmpty(downloadUrl))
            {
                downloadUrl = string.Format("http://cbs.example/go.php?m=ck&pid={0}&num={1}", CustomizeClient.PID, 23);
            }

            FileUtils.OpenUrl(downloadUrl, true);
        }

        private void imgPhone_A_FrameChanged(object sender, EventArgs e)
        {
            GImage img = sender as GImage;
            
            // At frame 2 of the PC GIF the static PC image underneath is hidden.
            if (img.AnimateFrame == 2)
            {
                if (img == this.imgPhone_A)
                {
                }
                else if (img == this.imgPC_A)
                {
                    this.imgPC.Visible = false;
                }
            }
            else if (img.AnimateFrame == img.AnimateFrameCount - 1)
            {
                // Stopping on the last frame leaves each GIF showing its final image.
                img.Animated = false;
            }
        }

        public void ShowPage()
        {
			// The reset must come first so the timer's first tick starts from the hidden, rewound
			// GIFs.
			InitConnectFailUI();
            StartMoveTimer();
        }

    }
}
