namespace GALTENEX.UI.iOSErase
{
    partial class EraseConfirmPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EraseConfirmPage));
            this.pnlRight = new WUL.Ctrls.GPanel();
            this.gImage3 = new WUL.Ctrls.GImage();
            this.lbAttention = new WUL.Ctrls.GLabel();
            this.lbEraseConfirmTitle = new WUL.Ctrls.GLabel();
            this.btnStart = new WUL.Ctrls.GButton();
            this.lkEraseLevel = new WUL.Ctrls.GLinkLabel();
            this.lkInputTips = new WUL.Ctrls.GLinkLabel();
            this.editInput = new WUL.Ctrls.GEdit();
            this.pnlLevelContent = new WUL.Ctrls.GFlowLayoutPanel();
            this.pnlContent = new WUL.Ctrls.GPanel();
            this.btnHide = new WUL.Ctrls.GButton();
            this.rbHighLevel = new WUL.Ctrls.GRadioButton();
            this.lblHighLevelInfo = new WUL.Ctrls.GLabel();
            this.rbMideumLevel = new WUL.Ctrls.GRadioButton();
            this.lblMideumLevelInfo = new WUL.Ctrls.GLabel();
            this.rbLowLevel = new WUL.Ctrls.GRadioButton();
            this.lblLowLevelInfo = new WUL.Ctrls.GLabel();
            this.lbAttentionContent = new WUL.Ctrls.GLabel();
            this.btnBack = new WUL.Ctrls.GButton();
            this.pnlLeft = new WUL.Ctrls.GPanel();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).BeginInit();
            this.pnlLevelContent.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(255, 247, 247, 247);
            this.pnlRight.GControls.Add(this.gImage3);
            this.pnlRight.Location = new System.Drawing.Point(540, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(450, 625);
            this.pnlRight.TabIndex = 3;
            this.pnlRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            // 
            // gImage3
            // 
            this.gImage3.Location = new System.Drawing.Point(100, 90);
            this.gImage3.Name = "gImage3";
            this.gImage3.Size = new System.Drawing.Size(250, 535);
            this.gImage3.SkinName = "imgPhoneConnected";
            this.gImage3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            // 
            // lbAttention
            // 
            this.lbAttention.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbAttention.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lbAttention.Location = new System.Drawing.Point(30, 388);
            this.lbAttention.Name = "lbAttention";
            this.lbAttention.Size = new System.Drawing.Size(480, 33);
            this.lbAttention.TabIndex = 6;
            this.lbAttention.Text = "Attention:";
            this.lbAttention.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            // 
            // lbEraseConfirmTitle
            // 
            this.lbEraseConfirmTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, System.Drawing.FontStyle.Bold);
            this.lbEraseConfirmTitle.ForeColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            this.lbEraseConfirmTitle.Location = new System.Drawing.Point(30, 117);
            this.lbEraseConfirmTitle.Name = "lbEraseConfirmTitle";
            this.lbEraseConfirmTitle.Size = new System.Drawing.Size(480, 41);
            this.lbEraseConfirmTitle.TabIndex = 5;
            this.lbEraseConfirmTitle.Text = "Erase All Data";
            this.lbEraseConfirmTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            // 
            // btnStart
            // 
            this.btnStart.AutoSize = true;
            this.btnStart.Location = new System.Drawing.Point(30, 332);
            this.btnStart.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnStart.Name = "btnStart";
            this.btnStart.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnStart.Size = new System.Drawing.Size(120, 32);
            this.btnStart.TabIndex = 4;
            this.btnStart.Tag = "4";
            this.btnStart.Text = "Erase Now";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lkEraseLevel
            // 
            this.lkEraseLevel.ActiveLinkColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            this.lkEraseLevel.AutoSize = true;
            this.lkEraseLevel.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkEraseLevel.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lkEraseLevel.LinkColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            this.lkEraseLevel.Location = new System.Drawing.Point(30, 180);
            this.lkEraseLevel.MinimumSize = new System.Drawing.Size(0, 33);
            this.lkEraseLevel.Name = "lkEraseLevel";
            this.lkEraseLevel.Size = new System.Drawing.Size(153, 33);
            this.lkEraseLevel.TabStop = true;
            this.lkEraseLevel.Text = "Security Level: <a>Medium</a>";
            this.lkEraseLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkEraseLevel.UseCompatibleTextRendering = true;
            this.lkEraseLevel.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            this.lkEraseLevel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lkEraseLevel_MouseDown);
            // 
            // lkInputTips
            // 
            this.lkInputTips.ActiveLinkColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            this.lkInputTips.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkInputTips.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lkInputTips.LinkColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            this.lkInputTips.Location = new System.Drawing.Point(30, 216);
            this.lkInputTips.Name = "lkInputTips";
            this.lkInputTips.Size = new System.Drawing.Size(480, 30);
            this.lkInputTips.TabStop = true;
            this.lkInputTips.Text = "Please type \"<font color=\'#ff5a00\'>000000</font>\" to confirm";
            this.lkInputTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkInputTips.UseCompatibleTextRendering = true;
            this.lkInputTips.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 13, 162, 234);
            // 
            // editInput
            // 
            this.editInput.AutoSize = false;
            this.editInput.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.editInput.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.editInput.Location = new System.Drawing.Point(30, 259);
            this.editInput.Name = "editInput";
            this.editInput.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.editInput.Size = new System.Drawing.Size(182, 32);
            this.editInput.TabStop = true;
            this.editInput.TextChanged += new System.EventHandler(this.editInput_TextChanged);
            // 
            // pnlLevelContent
            // 
            this.pnlLevelContent.AutoScrollMinSize = new System.Drawing.Size(0, 216);
            this.pnlLevelContent.BackgroundSkin = "SelectLevelBkg";
            this.pnlLevelContent.BorderColor = System.Drawing.Color.Transparent;
            this.pnlLevelContent.GControls.Add(this.pnlContent);
            this.pnlLevelContent.GControls.Add(this.rbHighLevel);
            this.pnlLevelContent.GControls.Add(this.lblHighLevelInfo);
            this.pnlLevelContent.GControls.Add(this.rbMideumLevel);
            this.pnlLevelContent.GControls.Add(this.lblMideumLevelInfo);
            this.pnlLevelContent.GControls.Add(this.rbLowLevel);
            this.pnlLevelContent.GControls.Add(this.lblLowLevelInfo);
            this.pnlLevelContent.Location = new System.Drawing.Point(12, 208);
            this.pnlLevelContent.MinimumSize = new System.Drawing.Size(460, 0);
            this.pnlLevelContent.Name = "pnlLevelContent";
            this.pnlLevelContent.Padding = new System.Windows.Forms.Padding(34, 10, 34, 44);
            this.pnlLevelContent.Size = new System.Drawing.Size(460, 280);
            this.pnlLevelContent.TabIndex = 1;
            this.pnlLevelContent.Visible = false;
            // 
            // pnlContent
            // 
            this.pnlContent.GControls.Add(this.btnHide);
            this.pnlContent.Location = new System.Drawing.Point(37, 13);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(404, 16);
            // 
            // btnHide
            // 
            this.btnHide.BackgroundSkin = "BtnClear";
            this.btnHide.Location = new System.Drawing.Point(382, 0);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(16, 16);
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // rbHighLevel
            // 
            this.rbHighLevel.AutoSize = true;
            this.rbHighLevel.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rbHighLevel.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.rbHighLevel.GroupIndex = 5;
            this.rbHighLevel.Location = new System.Drawing.Point(34, 29);
            this.rbHighLevel.Margin = new System.Windows.Forms.Padding(0);
            this.rbHighLevel.Name = "rbHighLevel";
            this.rbHighLevel.Size = new System.Drawing.Size(167, 21);
            this.rbHighLevel.TabStop = true;
            this.rbHighLevel.Tag = "3";
            this.rbHighLevel.Text = "High Level（3 Times）";
            this.rbHighLevel.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // lblHighLevelInfo
            // 
            this.lblHighLevelInfo.AutoHeight = true;
            this.lblHighLevelInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblHighLevelInfo.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lblHighLevelInfo.Location = new System.Drawing.Point(34, 56);
            this.lblHighLevelInfo.Margin = new System.Windows.Forms.Padding(0, 6, 0, 16);
            this.lblHighLevelInfo.MinimumSize = new System.Drawing.Size(60, 14);
            this.lblHighLevelInfo.Name = "lblHighLevelInfo";
            this.lblHighLevelInfo.Size = new System.Drawing.Size(385, 28);
            this.lblHighLevelInfo.TabIndex = 2;
            this.lblHighLevelInfo.Text = "使用U.S. DoD 5220.22-M规范擦除，假如有含密码的文件或银行记录等建议使用此方案";
            this.lblHighLevelInfo.SizeChanged += new System.EventHandler(this.lblLowLevelInfo_SizeChanged);
            // 
            // rbMideumLevel
            // 
            this.rbMideumLevel.AutoSize = true;
            this.rbMideumLevel.Checked = true;
            this.rbMideumLevel.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rbMideumLevel.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.rbMideumLevel.GroupIndex = 5;
            this.rbMideumLevel.Location = new System.Drawing.Point(34, 100);
            this.rbMideumLevel.Margin = new System.Windows.Forms.Padding(0);
            this.rbMideumLevel.Name = "rbMideumLevel";
            this.rbMideumLevel.Size = new System.Drawing.Size(277, 21);
            this.rbMideumLevel.TabIndex = 3;
            this.rbMideumLevel.TabStop = true;
            this.rbMideumLevel.Tag = "2";
            this.rbMideumLevel.Text = "Mideum Level （1 Times, Recommend）";
            this.rbMideumLevel.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // lblMideumLevelInfo
            // 
            this.lblMideumLevelInfo.AutoHeight = true;
            this.lblMideumLevelInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMideumLevelInfo.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lblMideumLevelInfo.Location = new System.Drawing.Point(34, 127);
            this.lblMideumLevelInfo.Margin = new System.Windows.Forms.Padding(0, 6, 0, 16);
            this.lblMideumLevelInfo.MinimumSize = new System.Drawing.Size(60, 14);
            this.lblMideumLevelInfo.Name = "lblMideumLevelInfo";
            this.lblMideumLevelInfo.Size = new System.Drawing.Size(385, 28);
            this.lblMideumLevelInfo.TabIndex = 4;
            this.lblMideumLevelInfo.Text = "向存储空间写入垃圾文件，永久擦除所有数据，无人将看出你曾擦除过你的设备";
            this.lblMideumLevelInfo.SizeChanged += new System.EventHandler(this.lblLowLevelInfo_SizeChanged);
            // 
            // rbLowLevel
            // 
            this.rbLowLevel.AutoSize = true;
            this.rbLowLevel.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rbLowLevel.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.rbLowLevel.GroupIndex = 5;
            this.rbLowLevel.Location = new System.Drawing.Point(34, 171);
            this.rbLowLevel.Margin = new System.Windows.Forms.Padding(0);
            this.rbLowLevel.Name = "rbLowLevel";
            this.rbLowLevel.Size = new System.Drawing.Size(169, 21);
            this.rbLowLevel.TabIndex = 5;
            this.rbLowLevel.TabStop = true;
            this.rbLowLevel.Tag = "1";
            this.rbLowLevel.Text = "Low Level （1 Times）";
            this.rbLowLevel.CheckedChanged += new System.EventHandler(this.radioBtn_CheckedChanged);
            // 
            // lblLowLevelInfo
            // 
            this.lblLowLevelInfo.AutoHeight = true;
            this.lblLowLevelInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLowLevelInfo.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lblLowLevelInfo.Location = new System.Drawing.Point(34, 198);
            this.lblLowLevelInfo.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblLowLevelInfo.MinimumSize = new System.Drawing.Size(60, 14);
            this.lblLowLevelInfo.Name = "lblLowLevelInfo";
            this.lblLowLevelInfo.Size = new System.Drawing.Size(385, 28);
            this.lblLowLevelInfo.TabIndex = 6;
            this.lblLowLevelInfo.Text = "The fastest method to SafeEraser data.The desired data is overwritten with zeros";
            this.lblLowLevelInfo.SizeChanged += new System.EventHandler(this.lblLowLevelInfo_SizeChanged);
            // 
            // lbAttentionContent
            // 
            this.lbAttentionContent.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbAttentionContent.ForeColor = System.Drawing.Color.FromArgb(255, 74, 74, 74);
            this.lbAttentionContent.Location = new System.Drawing.Point(30, 411);
            this.lbAttentionContent.Name = "lbAttentionContent";
            this.lbAttentionContent.Size = new System.Drawing.Size(480, 203);
            this.lbAttentionContent.TabIndex = 6;
            this.lbAttentionContent.Text = resources.GetString("lbAttentionContent.Text");
            this.lbAttentionContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundSkin = "BackButton";
            this.btnBack.Location = new System.Drawing.Point(20, 582);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 32);
            this.btnBack.TabIndex = 7;
            // 
            // pnlLeft
            // 
            this.pnlLeft.GControls.Add(this.lbEraseConfirmTitle);
            this.pnlLeft.GControls.Add(this.btnStart);
            this.pnlLeft.GControls.Add(this.editInput);
            this.pnlLeft.GControls.Add(this.lbAttentionContent);
            this.pnlLeft.GControls.Add(this.lkEraseLevel);
            this.pnlLeft.GControls.Add(this.lbAttention);
            this.pnlLeft.GControls.Add(this.lkInputTips);
            this.pnlLeft.GControls.Add(this.pnlLevelContent);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(540, 625);
            // 
            // EraseConfirmPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.pnlRight);
            this.GControls.Add(this.pnlLeft);
            this.GControls.Add(this.btnBack);
            this.Name = "EraseConfirmPage";
            this.Size = new System.Drawing.Size(1070, 625);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).EndInit();
            this.pnlLevelContent.ResumeLayout(false);
            this.pnlLevelContent.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WUL.Ctrls.GPanel pnlRight;
        private WUL.Ctrls.GImage gImage3;
        private WUL.Ctrls.GLabel lbAttention;
        private WUL.Ctrls.GLabel lbEraseConfirmTitle;
        private WUL.Ctrls.GButton btnStart;
        private WUL.Ctrls.GLinkLabel lkEraseLevel;
        private WUL.Ctrls.GLinkLabel lkInputTips;
        private WUL.Ctrls.GEdit editInput;
        private WUL.Ctrls.GFlowLayoutPanel pnlLevelContent;
        private WUL.Ctrls.GRadioButton rbHighLevel;
        private WUL.Ctrls.GLabel lblHighLevelInfo;
        private WUL.Ctrls.GRadioButton rbMideumLevel;
        private WUL.Ctrls.GLabel lblMideumLevelInfo;
        private WUL.Ctrls.GRadioButton rbLowLevel;
        private WUL.Ctrls.GLabel lblLowLevelInfo;
        private WUL.Ctrls.GLabel lbAttentionContent;
        private WUL.Ctrls.GButton btnBack;
        private WUL.Ctrls.GPanel pnlContent;
        private WUL.Ctrls.GButton btnHide;
        private WUL.Ctrls.GPanel pnlLeft;
    }
}
