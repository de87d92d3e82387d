namespace GALTENEX.UI.Connection
{
	partial class AndroidAuthorizedPage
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
            this.lbTryTheWay = new WUL.Ctrls.GLabel();
            this.lbHint = new WUL.Ctrls.GLinkLabel();
            this.imgAccess = new WUL.Ctrls.GImage();
            this.btnRetry = new WUL.Ctrls.GButton();
            this.pnlInfo = new WUL.Ctrls.GPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imgAccess)).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTryTheWay
            // 
            this.lbTryTheWay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbTryTheWay.AutoHeight = true;
            this.lbTryTheWay.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbTryTheWay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbTryTheWay.Location = new System.Drawing.Point(100, 17);
            this.lbTryTheWay.Name = "lbTryTheWay";
            this.lbTryTheWay.Size = new System.Drawing.Size(903, 17);
            this.lbTryTheWay.TabIndex = 2;
            this.lbTryTheWay.Text = "Please try the ways bellow to reconnect your device";
            // 
            // lbHint
            // 
            this.lbHint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbHint.AutoHeight = true;
            this.lbHint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbHint.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbHint.Location = new System.Drawing.Point(0, 35);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(1130, 17);
            this.lbHint.TabIndex = 3;
            this.lbHint.TabStop = true;
            this.lbHint.Text = "If the <font color=\"#00A3C3\">OS version is 4.2.2 or above</font>, please authoriz" +
                "e your PC via your device as below.";
            this.lbHint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbHint.UseCompatibleTextRendering = true;
            // 
            // imgAccess
            // 
            this.imgAccess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imgAccess.Location = new System.Drawing.Point(453, 97);
            this.imgAccess.Name = "imgAccess";
            this.imgAccess.Size = new System.Drawing.Size(224, 358);
            this.imgAccess.SkinName = "ADBAccessImage";
            this.imgAccess.TabIndex = 5;
            // 
            // btnRetry
            // 
            this.btnRetry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRetry.AutoSize = true;
            this.btnRetry.BackgroundSkin = "BlueButton";
            this.btnRetry.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnRetry.Location = new System.Drawing.Point(970, 581);
            this.btnRetry.MinimumSize = new System.Drawing.Size(140, 32);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(140, 32);
            this.btnRetry.TabIndex = 6;
            this.btnRetry.Text = "Show Again";
            this.btnRetry.Click += new System.EventHandler(this.btnShowAgain_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnlInfo.GControls.Add(this.imgAccess);
            this.pnlInfo.GControls.Add(this.lbHint);
            this.pnlInfo.Location = new System.Drawing.Point(0, 51);
            this.pnlInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(1130, 516);
            this.pnlInfo.TabIndex = 17;
            // 
            // AndroidAuthorizedPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.GControls.Add(this.pnlInfo);
            this.GControls.Add(this.lbTryTheWay);
            this.GControls.Add(this.btnRetry);
            this.Name = "AndroidAuthorizedPage";
            this.Size = new System.Drawing.Size(1130, 626);
            ((System.ComponentModel.ISupportInitialize)(this.imgAccess)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private WUL.Ctrls.GLabel lbTryTheWay;
		private WUL.Ctrls.GLinkLabel lbHint;
		private WUL.Ctrls.GImage imgAccess;
		private WUL.Ctrls.GButton btnRetry;
		private WUL.Ctrls.GPanel pnlInfo;
	}
}
