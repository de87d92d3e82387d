/*
 * Shows the confirmation step of the Android full erase, where the user must type a fixed code
 * before the erase can go on. Pressing the start button checks the typed text, then a purchase
 * status for the connected device's PSN, sends tracking events, and only then raises NextBtnClick
 * for the host to move on. A wrong entry turns the edit box red, and any later typing turns it
 * back. The back button's click is passed straight to subscribers of BackBtnClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.Android.FullErase
{
    [ToolboxItem(false)]
    public class AndroidEraseConfirmPage : GUserControl
    {
        public AndroidEraseConfirmPage()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lbEraseConfirmTitle.Text = Utils.MainConstant.FullWipeBtnText;
            // Focus goes to the edit box on load so the user can type the code at once.
            this.editInput.Focus();
        }

        #region [Events]

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The match is exact, with no trimming: " 000000" or "0000000" fails. On a mismatch
            // the red skin marks the error, and the text is selected so the next keystroke
            // replaces it.
            if (this.editInput.Text != "000000")
            {
                this.editInput.SkinName = "RedEdit";
                this.editInput.SelectAll();
                this.editInput.Focus();
                return;
            }

            Syromex.DrFone.Common.GATracker.GATracker.Instance.TrackEvent("Do_Erase", "Erase_AndroidProcess", "InputOK");

            // If the purchase check fails, the handler returns before NextBtnClick and leaves the
            // typed code in place.
            if (!Utils.WafUtils.CheckPurchaseStatus(Utils.WAFBuyFromKind.AndroidEraseAll, false, Main.MainForm.CurrentDevice.Connection.DeviceInfo.PSN))
            {
                return;
            }

            if (Syromex.AppFramework.Foundation.WAF.LogonMember != null)
            {
                Syromex.DrFone.Common.GATracker.GATracker.Instance.TrackEvent("user_genuine_behavior", Utils.WafUtils.AndroidDataErase, string.IsNullOrEmpty(Syromex.AppFramework.Foundation.WAF.LogonMember.Email) ? Syromex.AppFramework.Foundation.WAF.LogonMember.Email : Syromex.AppFramework.Foundation.WAF.LogonMember.Email.Replace("@", "drfone5828472f07333ba148c60c21b500at"));
            }

            // NextBtnClick is raised only after both checks pass. The text is cleared afterwards
            // so the page starts empty if it is shown again.
            if (NextBtnClick != null)
            {
                NextBtnClick(sender, e);
            }
            this.editInput.Text = string.Empty;
        }

        public event EventHandler NextBtnClick;

        /// <summary>
        /// Subscriptions are forwarded to btnBack.Click, so handlers receive btnBack as the sender,
        /// not this page.
        /// </summary>
        public event EventHandler BackBtnClick
        {
            add { this.btnBack.Click += value; }
            remove { this.btnBack.Click -= value; }
        }

        /// <summary>
        /// Any edit undoes the "RedEdit" marking set in btnStart_Click. The check skips reassigning
        /// the skin when it is already "Edit".
        /// </summary>
        private void editInput_TextChanged(object sender, EventArgs e)
        {
            if (this.editInput.SkinName != "Edit")
            {
                this.editInput.SkinName = "Edit";
            }
        }

        #endregion [Events]

        #region [Designer]
        /// <summary> 
        /// 清理所有正在使用的资源。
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

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private GPanel gPanel2;
        private GImage gImage3;
        private GLabel lbAttention;
        private GLabel lbEraseConfirmTitle;
        private GButton btnStart;
        private GLinkLabel lkInputTips;
        private GEdit editInput;
        private GLabel lbAttentionContent;
        private GButton btnBack;


        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AndroidEraseConfirmPage));
            this.gPanel2 = new WUL.Ctrls.GPanel();
            this.gImage3 = new WUL.Ctrls.GImage();
            this.lbAttention = new WUL.Ctrls.GLabel();
            this.lbEraseConfirmTitle = new WUL.Ctrls.GLabel();
            this.btnStart = new WUL.Ctrls.GButton();
            this.lkInputTips = new WUL.Ctrls.GLinkLabel();
            this.editInput = new WUL.Ctrls.GEdit();
            this.lbAttentionContent = new WUL.Ctrls.GLabel();
            this.btnBack = new WUL.Ctrls.GButton();
            this.gPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).BeginInit();
            this.SuspendLayout();
            // 
            // gPanel2
            // 
            this.gPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.gPanel2.GControls.Add(this.gImage3);
            this.gPanel2.Location = new System.Drawing.Point(680, 0);
            this.gPanel2.Name = "gPanel2";
            this.gPanel2.Size = new System.Drawing.Size(450, 625);
            this.gPanel2.TabIndex = 3;
            // 
            // gImage3
            // 
            this.gImage3.Location = new System.Drawing.Point(100, 90);
            this.gImage3.Name = "gImage3";
            this.gImage3.Size = new System.Drawing.Size(250, 535);
            this.gImage3.SkinName = "imgPhoneConnected";
            // 
            // lbAttention
            // 
            this.lbAttention.Font = new System.Drawing.Font("Tahoma", 10.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.lbAttention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbAttention.Location = new System.Drawing.Point(100, 397);
            this.lbAttention.Name = "lbAttention";
            this.lbAttention.Size = new System.Drawing.Size(480, 33);
            this.lbAttention.TabIndex = 6;
            this.lbAttention.Text = "Attention:";
            // 
            // lbEraseConfirmTitle
            // 
            this.lbEraseConfirmTitle.Font = new System.Drawing.Font("Tahoma", 14.5F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.lbEraseConfirmTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lbEraseConfirmTitle.Location = new System.Drawing.Point(100, 147);
            this.lbEraseConfirmTitle.Name = "lbEraseConfirmTitle";
            this.lbEraseConfirmTitle.Size = new System.Drawing.Size(480, 41);
            this.lbEraseConfirmTitle.TabIndex = 5;
            this.lbEraseConfirmTitle.Text = "Erase All Data";
            // 
            // btnStart
            // 
            this.btnStart.AutoSize = true;
            this.btnStart.Location = new System.Drawing.Point(100, 313);
            this.btnStart.MinimumSize = new System.Drawing.Size(120, 32);
            this.btnStart.Name = "btnStart";
            this.btnStart.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnStart.Size = new System.Drawing.Size(120, 32);
            this.btnStart.TabIndex = 4;
            this.btnStart.Tag = "4";
            this.btnStart.Text = "Erase Now";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lkInputTips
            // 
            this.lkInputTips.ActiveLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkInputTips.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lkInputTips.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lkInputTips.LinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            this.lkInputTips.Location = new System.Drawing.Point(100, 203);
            this.lkInputTips.Name = "lkInputTips";
            this.lkInputTips.Size = new System.Drawing.Size(480, 30);
            this.lkInputTips.TabStop = true;
            this.lkInputTips.Text = "Please type \"<font color=\'#ff5a00\'>000000</font>\" to confirm";
            this.lkInputTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkInputTips.UseCompatibleTextRendering = true;
            this.lkInputTips.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 162, 234);
            // 
            // editInput
            // 
            this.editInput.AutoSize = false;
            this.editInput.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.editInput.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.editInput.Location = new System.Drawing.Point(100, 246);
            this.editInput.Name = "editInput";
            this.editInput.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.editInput.Size = new System.Drawing.Size(182, 32);
            this.editInput.TabStop = true;
            this.editInput.TextChanged += new System.EventHandler(this.editInput_TextChanged);
            // 
            // lbAttentionContent
            // 
            this.lbAttentionContent.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lbAttentionContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbAttentionContent.Location = new System.Drawing.Point(100, 420);
            this.lbAttentionContent.Name = "lbAttentionContent";
            this.lbAttentionContent.Size = new System.Drawing.Size(480, 203);
            this.lbAttentionContent.TabIndex = 6;
            this.lbAttentionContent.Text = resources.GetString("lbAttentionContent.Text");
            // 
            // btnBack
            // 
            this.btnBack.BackgroundSkin = "BackButton";
            this.btnBack.Location = new System.Drawing.Point(20, 582);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 32);
            this.btnBack.TabIndex = 7;
            // 
            // AndroidEraseConfirmPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.gPanel2);
            this.GControls.Add(this.btnStart);
            this.GControls.Add(this.lbEraseConfirmTitle);
            this.GControls.Add(this.lbAttentionContent);
            this.GControls.Add(this.lbAttention);
            this.GControls.Add(this.lkInputTips);
            this.GControls.Add(this.editInput);
            this.GControls.Add(this.btnBack);
            this.Name = "AndroidEraseConfirmPage";
            this.Size = new System.Drawing.Size(1130, 625);
            this.gPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gImage3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
