/*
 * Shows one contact's organization details as two rows, company and then job title. Each row is a
 * caption label and a value label inside its own auto-sizing panel. The constructor fills the
 * values from an IOrganizationProperty and sets the captions. Layout handlers keep each value
 * level with its caption and place the job-title panel directly under the company panel.
 */
using ZALRELIN.Device;
using WUL.Ctrls;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class ContactOrganizationItem : GUserControl {
        private System.ComponentModel.IContainer components;
        private GLabel lbCompany;
        private GLabel lbCompanyValue;
        private GPanel plCompany;
        private GPanel plJobTitle;
        private GLabel lbJobTitleValue;
        private GLabel lbJobTitle;

        public ContactOrganizationItem() {
          InitializeComponent();
        }

        public ContactOrganizationItem(IOrganizationProperty pro)
            : this() {
            // Chaining to this() builds the labels first, so LoadData can set them.
            LoadData(pro);
            lbCompany.Text = ML.GetText("INF_Company", "Company");
            lbJobTitle.Text = ML.GetText("INF_JobTitle", "Job Title");
        }

        void LoadData(IOrganizationProperty property) {
            lbCompany.Visible = !string.IsNullOrEmpty(property.Company);
            lbCompanyValue.Text = property.Company;

            // Title wins when set, and Job is the fallback: Title "" and Job "Engineer" shows
            // "Engineer".
            string job = string.IsNullOrEmpty(property.Title) ? property.Job : property.Title;
            lbJobTitle.Visible = !string.IsNullOrEmpty(job);
            lbJobTitleValue.Text = job;

        }

        private void plTop_Layout(object sender, WUL.Ctrls.GLayoutEventArgs e)
        {
            lbCompanyValue.Top = lbCompany.Top;
        }

        private void gPanel1_Layout(object sender, WUL.Ctrls.GLayoutEventArgs e)
        {
            lbJobTitleValue.Top = lbJobTitle.Top;
        }

        private void ContactOrganizationUIItem_Layout(object sender, WUL.Ctrls.GLayoutEventArgs e)
        {
            // plCompany auto-sizes to its content, so its Bottom can move and this handler
            // restacks the job-title panel under it.
            plJobTitle.Top = plCompany.Bottom;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbCompany = new GLabel();
            this.lbCompanyValue = new GLabel();
            this.plCompany = new GPanel();
            this.plJobTitle = new GPanel();
            this.lbJobTitleValue = new GLabel();
            this.lbJobTitle = new GLabel();
            this.plCompany.SuspendLayout();
            this.plJobTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCompany
            // 
            this.lbCompany.AutoEllipsis = true;
            this.lbCompany.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbCompany.ForeColor = System.Drawing.Color.Gray;
            this.lbCompany.Location = new System.Drawing.Point(3, 4);
            this.lbCompany.Name = "lbCompany";
            this.lbCompany.Size = new System.Drawing.Size(96, 16);
            this.lbCompany.TabIndex = 13;
            this.lbCompany.Text = "Company";
            this.lbCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCompany.WordWrap = false;
            // 
            // lbCompanyValue
            // 
            this.lbCompanyValue.AutoHeight = true;
            this.lbCompanyValue.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbCompanyValue.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbCompanyValue.Location = new System.Drawing.Point(100, 3);
            this.lbCompanyValue.Name = "lbCompanyValue";
            this.lbCompanyValue.Size = new System.Drawing.Size(115, 16);
            this.lbCompanyValue.TabIndex = 16;
            this.lbCompanyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plCompany
            // 
            this.plCompany.AutoSize = true;
            this.plCompany.GControls.Add(this.lbCompany);
            this.plCompany.GControls.Add(this.lbCompanyValue);
            this.plCompany.Location = new System.Drawing.Point(0, 0);
            this.plCompany.Name = "plCompany";
            this.plCompany.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.plCompany.ScrollBars = GScrollBars.Vertical;
            this.plCompany.Size = new System.Drawing.Size(218, 23);
            this.plCompany.TabIndex = 19;
            this.plCompany.Layout += new GLayoutEventHandler(this.plTop_Layout);
            // 
            // plJobTitle
            // 
            this.plJobTitle.AutoSize = true;
            this.plJobTitle.GControls.Add(this.lbJobTitleValue);
            this.plJobTitle.GControls.Add(this.lbJobTitle);
            this.plJobTitle.Location = new System.Drawing.Point(0, 27);
            this.plJobTitle.Name = "plJobTitle";
            this.plJobTitle.ScrollBars = GScrollBars.Vertical;
            this.plJobTitle.Size = new System.Drawing.Size(218, 23);
            this.plJobTitle.TabIndex = 20;
            this.plJobTitle.Layout += new GLayoutEventHandler(this.gPanel1_Layout);
            // 
            // lbJobTitleValue
            // 
            this.lbJobTitleValue.AutoHeight = true;
            this.lbJobTitleValue.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbJobTitleValue.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbJobTitleValue.Location = new System.Drawing.Point(100, 3);
            this.lbJobTitleValue.Name = "lbJobTitleValue";
            this.lbJobTitleValue.Size = new System.Drawing.Size(115, 16);
            this.lbJobTitleValue.TabIndex = 20;
            this.lbJobTitleValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbJobTitle
            // 
            this.lbJobTitle.AutoEllipsis = true;
            this.lbJobTitle.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbJobTitle.ForeColor = System.Drawing.Color.Gray;
            this.lbJobTitle.Location = new System.Drawing.Point(3, 4);
            this.lbJobTitle.Name = "lbJobTitle";
            this.lbJobTitle.Size = new System.Drawing.Size(96, 16);
            this.lbJobTitle.TabIndex = 19;
            this.lbJobTitle.Text = "Job Title";
            this.lbJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbJobTitle.WordWrap = false;
            // 
            // ContactOrganizationItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.GControls.Add(this.plCompany);
            this.GControls.Add(this.plJobTitle);
            this.Name = "BRContactOrganizationItem";
            this.Size = new System.Drawing.Size(221, 53);
            this.Layout += new GLayoutEventHandler(this.ContactOrganizationUIItem_Layout);
            this.plCompany.ResumeLayout(false);
            this.plJobTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
