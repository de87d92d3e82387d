namespace GALTENEX.UI.Connection
{
    partial class AndroidConnectFailedPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblConnectFailHint = new WUL.Ctrls.GLabel();
            this.imgPhone = new WUL.Ctrls.GImage();
            this.lblTrybelow = new WUL.Ctrls.GLabel();
            this.lblRetry = new WUL.Ctrls.GLinkLabel();
            this.lblReconnect = new WUL.Ctrls.GLabel();
            this.lblRestart = new WUL.Ctrls.GLabel();
            this.lblTryAnother = new WUL.Ctrls.GLabel();
            this.pnlInfo = new WUL.Ctrls.GPanel();
            this.imgPhone_A = new WUL.Ctrls.GImage();
            this.imgPC = new WUL.Ctrls.GImage();
            this.imgPCBlur = new WUL.Ctrls.GImage();
            this.tmrMove = new System.Windows.Forms.Timer(this.components);
            this.imgPC_A = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgPhone)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPhone_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPCBlur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC_A)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConnectFailHint
            // 
            this.lblConnectFailHint.Font = new System.Drawing.Font("Tahoma", 14.5F);
            this.lblConnectFailHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(0)))));
            this.lblConnectFailHint.Location = new System.Drawing.Point(3, 34);
            this.lblConnectFailHint.Name = "lblConnectFailHint";
            this.lblConnectFailHint.Size = new System.Drawing.Size(412, 60);
            this.lblConnectFailHint.Text = "Failed to detect your device.";
            this.lblConnectFailHint.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imgPhone
            // 
            this.imgPhone.Location = new System.Drawing.Point(425, 0);
            this.imgPhone.Name = "imgPhone";
            this.imgPhone.Rewind = false;
            this.imgPhone.Size = new System.Drawing.Size(250, 426);
            this.imgPhone.SkinName = "ImgPhone(Connecting)";
            this.imgPhone.TabIndex = 9;
            // 
            // lblTrybelow
            // 
            this.lblTrybelow.AutoHeight = true;
            this.lblTrybelow.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lblTrybelow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblTrybelow.Location = new System.Drawing.Point(4, 125);
            this.lblTrybelow.Name = "lblTrybelow";
            this.lblTrybelow.Size = new System.Drawing.Size(412, 16);
            this.lblTrybelow.TabIndex = 24;
            this.lblTrybelow.Text = "Please try one of options below:";
            // 
            // lblRetry
            // 
            this.lblRetry.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lblRetry.AutoHeight = true;
            this.lblRetry.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lblRetry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblRetry.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lblRetry.Location = new System.Drawing.Point(5, 157);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(412, 17);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.TabStop = true;
            this.lblRetry.Text = "1. Click <a>Retry</a>";
            this.lblRetry.UseCompatibleTextRendering = true;
            this.lblRetry.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lblRetry.LinkClicked += new WUL.Ctrls.GLinkLabelLinkClickedEventHandler(this.lblRetry_LinkClicked);
            // 
            // lblReconnect
            // 
            this.lblReconnect.AutoHeight = true;
            this.lblReconnect.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lblReconnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblReconnect.Location = new System.Drawing.Point(4, 188);
            this.lblReconnect.Name = "lblReconnect";
            this.lblReconnect.Size = new System.Drawing.Size(412, 16);
            this.lblReconnect.TabIndex = 26;
            this.lblReconnect.Text = "2. Re-Connect your device";
            // 
            // lblRestart
            // 
            this.lblRestart.AutoHeight = true;
            this.lblRestart.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lblRestart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblRestart.Location = new System.Drawing.Point(4, 246);
            this.lblRestart.Name = "lblRestart";
            this.lblRestart.Size = new System.Drawing.Size(412, 16);
            this.lblRestart.TabIndex = 27;
            this.lblRestart.Text = "4. Restart your device";
            // 
            // lblTryAnother
            // 
            this.lblTryAnother.AutoHeight = true;
            this.lblTryAnother.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lblTryAnother.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lblTryAnother.Location = new System.Drawing.Point(4, 217);
            this.lblTryAnother.Name = "lblTryAnother";
            this.lblTryAnother.Size = new System.Drawing.Size(412, 16);
            this.lblTryAnother.TabIndex = 28;
            this.lblTryAnother.Text = "3. Please try another USB cable";
            // 
            // pnlInfo
            // 
            this.pnlInfo.GControls.Add(this.imgPhone_A);
            this.pnlInfo.GControls.Add(this.lblTryAnother);
            this.pnlInfo.GControls.Add(this.lblRestart);
            this.pnlInfo.GControls.Add(this.lblReconnect);
            this.pnlInfo.GControls.Add(this.lblRetry);
            this.pnlInfo.GControls.Add(this.lblTrybelow);
            this.pnlInfo.GControls.Add(this.lblConnectFailHint);
            this.pnlInfo.GControls.Add(this.imgPhone);
            this.pnlInfo.Location = new System.Drawing.Point(100, 107);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(678, 426);
            // 
            // imgPhone_A
            // 
            this.imgPhone_A.Location = new System.Drawing.Point(425, 0);
            this.imgPhone_A.Name = "imgPhone_A";
            this.imgPhone_A.Rewind = false;
            this.imgPhone_A.Size = new System.Drawing.Size(250, 426);
            this.imgPhone_A.TabIndex = 30;
            this.imgPhone_A.FrameChanged += new System.EventHandler(this.imgPhone_A_FrameChanged);
            // 
            // imgPC
            // 
            this.imgPC.Location = new System.Drawing.Point(573, 179);
            this.imgPC.Name = "imgPC";
            this.imgPC.Rewind = false;
            this.imgPC.Size = new System.Drawing.Size(440, 284);
            this.imgPC.SkinName = "ImgConnectPC";
            this.imgPC.TabIndex = 24;
            // 
            // imgPCBlur
            // 
            this.imgPCBlur.ImageLocation = "";
            this.imgPCBlur.Location = new System.Drawing.Point(573, 179);
            this.imgPCBlur.Name = "imgPCBlur";
            this.imgPCBlur.Rewind = false;
            this.imgPCBlur.Size = new System.Drawing.Size(440, 284);
            this.imgPCBlur.TabIndex = 25;
            this.imgPCBlur.FrameChanged += new System.EventHandler(this.imgPhone_A_FrameChanged);
            // 
            // tmrMove
            // 
            this.tmrMove.Interval = 1500;
            this.tmrMove.Tick += new System.EventHandler(this.tmrMove_Tick);
            // 
            // imgPC_A
            // 
            this.imgPC_A.Location = new System.Drawing.Point(573, 179);
            this.imgPC_A.Name = "imgPC_A";
            this.imgPC_A.Rewind = false;
            this.imgPC_A.Size = new System.Drawing.Size(440, 284);
            this.imgPC_A.TabIndex = 26;
            this.imgPC_A.FrameChanged += new System.EventHandler(this.imgPhone_A_FrameChanged);
            // 
            // AndroidConnectFailedPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.GControls.Add(this.imgPCBlur);
            this.GControls.Add(this.imgPC_A);
            this.GControls.Add(this.imgPC);
            this.GControls.Add(this.pnlInfo);
            this.Name = "AndroidConnectFailedPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgPhone)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgPhone_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPCBlur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPC_A)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private static string Img_Failed_Device = "failed_device.gif";
        private static string Img_Failed_PC = "failed_pc.gif";
        private static string Img_Failed_PC_Blur = "failed_pc_blur.gif";

        private WUL.Ctrls.GLabel lblConnectFailHint;
        private WUL.Ctrls.GImage imgPhone;
        private WUL.Ctrls.GLabel lblTrybelow;
        private WUL.Ctrls.GLinkLabel lblRetry;
        private WUL.Ctrls.GLabel lblReconnect;
        private WUL.Ctrls.GLabel lblRestart;
        private WUL.Ctrls.GLabel lblTryAnother;
        private WUL.Ctrls.GPanel pnlInfo;
        private WUL.Ctrls.GImage imgPC;
        private WUL.Ctrls.GImage imgPCBlur;
        private System.Windows.Forms.Timer tmrMove;
		private WUL.Ctrls.GImage imgPhone_A;
        private WUL.Ctrls.GImage imgPC_A;
    }
}
