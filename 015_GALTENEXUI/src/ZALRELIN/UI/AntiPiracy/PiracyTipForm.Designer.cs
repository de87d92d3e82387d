using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using ZALRELIN.Common;
using Syromex.CBS;
using Syromex.DrFone.Common.GATracker;

namespace ZALRELIN.UI.AntiPiracy
{
    partial class PiracyTipForm
    {
        private IContainer components;
        public GButton btnBuy;
        public GButton btnDownload;
        private GLabel lblSecurityReminderTitle;
        private GImage ImgRisk;
        private GLabel lblSecurityReminderDEs;
        private GImage imgDiscount;
        private GLinkLabel lblDiscountTitle;
        private GLinkLabel lblDiscountDes;
        private GLabel lblDownloadTips;

        public PiracyTipForm()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GATracker.Instance.TrackEvent("piracy_popup", "piracy_popup_display", "");
        }
        #region form components operation
        private void btnBuy_Click(object sender, EventArgs e)
        {
            string order = CustomizeClient.OrderPage;
            if (!string.IsNullOrEmpty(order))
            {
                FileUtils.OpenUrl(order, true);
            }

            GATracker.Instance.TrackEvent("piracy_popup", "piracy_popup_buy", "");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            string uri = "https://www.product-site.example/";
            if (!string.IsNullOrEmpty(uri))
            {
                FileUtils.OpenUrl(uri, true);
            }

            GATracker.Instance.TrackEvent("piracy_popup", "piracy_popup_download", "");
        }
        #endregion

        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            this.btnBuy = new WUL.Ctrls.GButton();
            this.btnDownload = new WUL.Ctrls.GButton();
            this.lblSecurityReminderTitle = new WUL.Ctrls.GLabel();
            this.ImgRisk = new WUL.Ctrls.GImage();
            this.lblSecurityReminderDEs = new WUL.Ctrls.GLabel();
            this.imgDiscount = new WUL.Ctrls.GImage();
            this.lblDiscountTitle = new WUL.Ctrls.GLinkLabel();
            this.lblDiscountDes = new WUL.Ctrls.GLinkLabel();
            this.lblDownloadTips = new WUL.Ctrls.GLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ImgRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBuy
            // 
            this.btnBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnBuy.BackgroundSkin = "TrialBuyButton";
            this.btnBuy.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnBuy.Location = new System.Drawing.Point(560, 432);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(96, 32);
            this.btnBuy.TabIndex = 3;
            this.btnBuy.Text = "Buy";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.AutoSize = true;
            this.btnDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnDownload.BackgroundSkin = "btnSecondary";
            this.btnDownload.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnDownload.Location = new System.Drawing.Point(418, 432);
            this.btnDownload.MinimumSize = new System.Drawing.Size(126, 32);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(126, 32);
            this.btnDownload.TabIndex = 4;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSecurityReminderTitle
            // 
            this.lblSecurityReminderTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSecurityReminderTitle.AutoEllipsis = true;
            this.lblSecurityReminderTitle.Font = new System.Drawing.Font("Tahoma", 18.0F, System.Drawing.FontStyle.Bold);
            this.lblSecurityReminderTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(72)))), ((int)(((byte)(134)))));
            this.lblSecurityReminderTitle.Location = new System.Drawing.Point(-1, 92);
            this.lblSecurityReminderTitle.Name = "lblSecurityReminderTitle";
            this.lblSecurityReminderTitle.Size = new System.Drawing.Size(685, 33);
            this.lblSecurityReminderTitle.TabIndex = 5;
            this.lblSecurityReminderTitle.Text = "You are at the risk of using pirated software!";
            this.lblSecurityReminderTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ImgRisk
            // 
            this.ImgRisk.Location = new System.Drawing.Point(327, 46);
            this.ImgRisk.Name = "ImgRisk";
            this.ImgRisk.Size = new System.Drawing.Size(32, 32);
            this.ImgRisk.SkinName = "imgRisk";
            // 
            // lblSecurityReminderDEs
            // 
            this.lblSecurityReminderDEs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSecurityReminderDEs.AutoEllipsis = true;
            this.lblSecurityReminderDEs.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblSecurityReminderDEs.ForeColor = System.Drawing.Color.Black;
            this.lblSecurityReminderDEs.Location = new System.Drawing.Point(143, 124);
            this.lblSecurityReminderDEs.Name = "lblSecurityReminderDEs";
            this.lblSecurityReminderDEs.Size = new System.Drawing.Size(394, 50);
            this.lblSecurityReminderDEs.TabIndex = 6;
            this.lblSecurityReminderDEs.Text = "Warning:Your computer may infect viruses by using pirated software, even cause yo" +
                "ur data lost again.";
            this.lblSecurityReminderDEs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imgDiscount
            // 
            this.imgDiscount.Location = new System.Drawing.Point(32, 221);
            this.imgDiscount.Name = "imgDiscount";
            this.imgDiscount.Size = new System.Drawing.Size(147, 178);
            this.imgDiscount.SkinName = "imgDiscount";
            this.imgDiscount.TabIndex = 7;
            // 
            // lblDiscountTitle
            // 
            this.lblDiscountTitle.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblDiscountTitle.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lblDiscountTitle.Location = new System.Drawing.Point(220, 241);
            this.lblDiscountTitle.Name = "lblDiscountTitle";
            this.lblDiscountTitle.Size = new System.Drawing.Size(396, 48);
            this.lblDiscountTitle.TabStop = true;
            this.lblDiscountTitle.Text = "Here is Limited timer offer, you could use the discount code below: LENDFGEN";
            // 
            // lblDiscountDes
            // 
            this.lblDiscountDes.AutoSize = true;
            this.lblDiscountDes.Font = new System.Drawing.Font("Tahoma", 10.5F);
            this.lblDiscountDes.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(234)))));
            this.lblDiscountDes.Location = new System.Drawing.Point(220, 293);
            this.lblDiscountDes.Name = "lblDiscountDes";
            this.lblDiscountDes.Size = new System.Drawing.Size(281, 17);
            this.lblDiscountDes.TabIndex = 8;
            this.lblDiscountDes.TabStop = true;
            this.lblDiscountDes.Text = "10% off for you to buy the Genuine License.";
            // 
            // lblDownloadTips
            // 
            this.lblDownloadTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownloadTips.AutoEllipsis = true;
            this.lblDownloadTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(221)))));
            this.lblDownloadTips.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDownloadTips.ForeColor = System.Drawing.Color.Black;
            this.lblDownloadTips.Location = new System.Drawing.Point(220, 341);
            this.lblDownloadTips.Name = "lblDownloadTips";
            this.lblDownloadTips.Padding = new System.Windows.Forms.Padding(16);
            this.lblDownloadTips.Size = new System.Drawing.Size(396, 48);
            this.lblDownloadTips.TabIndex = 9;
            this.lblDownloadTips.Text = "Note：You need to download the new version on official website.";
            // 
            // PiracyTipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(684, 484);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.btnBuy);
            this.GControls.Add(this.btnDownload);
            this.GControls.Add(this.lblSecurityReminderTitle);
            this.GControls.Add(this.ImgRisk);
            this.GControls.Add(this.lblSecurityReminderDEs);
            this.GControls.Add(this.imgDiscount);
            this.GControls.Add(this.lblDiscountTitle);
            this.GControls.Add(this.lblDiscountDes);
            this.GControls.Add(this.lblDownloadTips);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PiracyTipForm";
            this.ShowInTaskbar = false;
            this.SkinName = "PiracyTipForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.ImgRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDiscount)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
