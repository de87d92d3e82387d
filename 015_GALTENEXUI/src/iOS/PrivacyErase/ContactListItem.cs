/*
 * Shows one contact as a selectable row in a details list. It shows the assembled name, the first
 * phone number, the first organization's company and title, the first email, and the contact's
 * picture. The constructor only stores the contact. The labels are filled later, when the control
 * loads. Changing the selection swaps the skin of an overlay drawn over the picture. Contacts that
 * IRecoveryDataItemHelper reports as recovered get all their text recolored.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WUL.Ctrls;
using ZALRELIN.Device;
using WUL.Core;
using WUL.Localization;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [System.ComponentModel.ToolboxItem(false)]
    class ContactListItem : GCustomListViewItem
    {
        /// <summary>
        /// Set once in the constructor and read again in OnLoad, so the controls stay empty until
        /// the row is loaded.
        /// </summary>
        private IContact contact;

        private System.ComponentModel.IContainer components;
        private GCustomListViewSubItem ContactSubItem;
        private GCustomListViewSubItem Company;
        private GCustomListViewSubItem JobTitle;
        private GCustomListViewSubItem Email;
        private GCheckBox ckbSelect;
        private GLabel lbName;
        private GLabel lbPhone;
        private GImage imgCover;
        private GImage imgContactHeader;

        public ContactListItem(IContact contact)
        {
            InitializeComponent();
            this.contact = contact;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadContact(contact);
        }

        /// <summary>
        /// Hands the base list item the designer-built checkbox so it can drive selection through
        /// it.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return ckbSelect;
        }

        private void LoadContact(IContact contact)
        {
            // Null name parts become empty strings, so the format calls below never see null.
            string givenName = contact.GivenName != null ? contact.GivenName.Trim() : "";
            string middleName = contact.MiddleName != null ? contact.MiddleName.Trim() : "";
            string lastName = contact.FamilyName != null ? contact.FamilyName.Trim() : "";
            string fullName = string.Empty;
            // The middle name is dropped when empty to avoid a double space. For example, "Ann"
            // with no middle name and "Lee" gives "Ann Lee". An empty given name still leaves a
            // leading space, as in " Lee".
            if (string.IsNullOrEmpty(middleName))
            {
                fullName = String.Format("{0} {1}", givenName, lastName);
            }
            else
            {
                fullName = String.Format("{0} {1} {2}", givenName, middleName, lastName);
            }

            // Whether the name counts as unknown is decided by contact.FullName, but the assembled
            // given/middle/family string is what gets shown.
            lbName.Text = string.IsNullOrEmpty(contact.FullName) ? ML.GetText("INF_Unknown_Numbers", "Unknown") : fullName;
            IContactOrganizationPropertyList companies = contact.Organizations;
            if (companies.Count > 0)
            {
                IOrganizationProperty company = companies[0];
                Company.Text = company.Company;
                // Title is preferred, and Job is used only when Title is null or empty.
                JobTitle.Text = string.IsNullOrEmpty(company.Title) ? company.Job : company.Title;
            }

            IContactNormalPropertyList emails = contact.Emails;
            if (emails.Count > 0)
            {
                IContactNormalProperty email = emails[0];
                Email.Text = email.Value;
            }

            IContactNormalPropertyList phoneNumbers = contact.PhoneNumbers;
            if (phoneNumbers.Count > 0)
            {
                IContactNormalProperty phoneNum = phoneNumbers[0];
                lbPhone.Text = phoneNum.Value;
            }            

            // Any failure while decoding or scaling the picture falls back to the default skin
            // with no overlay.
            try
            {
                // Clears any earlier image before deciding between a real picture and the skin.
                imgContactHeader.Image = null;
                if (contact.PictureData != null)
                {
                    imgContactHeader.SkinName = string.Empty;
                    Image src = Image.FromStream(new MemoryStream(contact.PictureData));
                    // Scales the decoded picture to the picture box size, which the designer sets
                    // to 40x40.
                    imgContactHeader.Image = new Bitmap(src, imgContactHeader.Size);

                    // The overlay is shown only when a real picture is drawn.
                    imgCover.Visible = true;
                }
                else
                {
                    imgContactHeader.SkinName = "BigWhatsAppContact";
                    imgCover.Visible = false;
                }
            }
            catch
            {
                imgContactHeader.SkinName = "BigWhatsAppContact";
                imgCover.Visible = false;
            }

            if (IRecoveryDataItemHelper.IsRecovered(contact))
            {
                lbName.ForeColor = lbPhone.ForeColor = Company.ForeColor = Email.ForeColor = JobTitle.ForeColor = Color.FromArgb(255, 120, 0);
            }
        }


        protected override void OnSelectedChanged(GCustomListSelectItemEventArgs e)
        {
            base.OnSelectedChanged(e);

            if (e.NewState)
            {
                // Only the overlay skin changes with selection, and it is visible only for
                // contacts that have a picture.
                imgCover.SkinName = "BigWhatsAppContact(4)";
            }
            else
            {
                imgCover.SkinName = "BigWhatsAppContact(3)";
            }
        }

        public IContact Contact
        {
            get { return contact; }
        }

        public string ContactName 
        {
            // Returns the displayed label text, so this is the localized "Unknown" text when
            // FullName is empty.
            get { return lbName.Text; }    
        }

        /// <summary>
        ///  Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not during finalization.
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
            this.ckbSelect = new WUL.Ctrls.GCheckBox();
            this.ContactSubItem = new WUL.Ctrls.GCustomListViewSubItem();
            this.lbPhone = new WUL.Ctrls.GLabel();
            this.lbName = new WUL.Ctrls.GLabel();
            this.imgContactHeader = new WUL.Ctrls.GImage();
            this.imgCover = new WUL.Ctrls.GImage();
            this.Company = new WUL.Ctrls.GCustomListViewSubItem();
            this.JobTitle = new WUL.Ctrls.GCustomListViewSubItem();
            this.Email = new WUL.Ctrls.GCustomListViewSubItem();
            this.ContactSubItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCover)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbSelect
            // 
            this.ckbSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckbSelect.Location = new System.Drawing.Point(0, 7);
            this.ckbSelect.Name = "ckbSelect";
            this.ckbSelect.Size = new System.Drawing.Size(36, 47);
            this.ckbSelect.Spacing = 0;
            this.ckbSelect.TabStop = true;
            // 
            // ContactSubItem
            // 
            this.ContactSubItem.GControls.Add(this.ckbSelect);
            this.ContactSubItem.GControls.Add(this.lbPhone);
            this.ContactSubItem.GControls.Add(this.lbName);
            this.ContactSubItem.GControls.Add(this.imgContactHeader);
            this.ContactSubItem.GControls.Add(this.imgCover);
            this.ContactSubItem.Name = "ContactSubItem";
            this.ContactSubItem.Width = 258;
            // 
            // lbPhone
            // 
            this.lbPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPhone.AutoEllipsis = true;
            this.lbPhone.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.lbPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbPhone.Location = new System.Drawing.Point(108, 30);
            this.lbPhone.MinimumSize = new System.Drawing.Size(50, 13);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(150, 20);
            this.lbPhone.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbPhone.WordWrap = false;
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Bold);
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbName.Location = new System.Drawing.Point(108, 8);
            this.lbName.MinimumSize = new System.Drawing.Size(50, 13);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(150, 20);
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.WordWrap = false;
            // 
            // imgContactHeader
            // 
            this.imgContactHeader.Location = new System.Drawing.Point(58, 10);
            this.imgContactHeader.Name = "imgContactHeader";
            this.imgContactHeader.Size = new System.Drawing.Size(40, 40);
            this.imgContactHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgContactHeader.SkinName = "BigWhatsAppContact";
            // 
            // imgCover
            // 
            this.imgCover.Location = new System.Drawing.Point(58, 10);
            this.imgCover.Name = "imgCover";
            this.imgCover.Size = new System.Drawing.Size(40, 40);
            this.imgCover.SkinName = "BigWhatsAppContact(3)";
            // 
            // Company
            // 
            this.Company.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.Company.Name = "Company";
            this.Company.Width = 90;
            // 
            // JobTitle
            // 
            this.JobTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.JobTitle.Name = "JobTitle";
            this.JobTitle.Width = 90;
            // 
            // Email
            // 
            this.Email.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.Email.Name = "Email";
            this.Email.Width = 140;
            // 
            // ContactListItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.ContactSubItem);
            this.GControls.Add(this.Company);
            this.GControls.Add(this.JobTitle);
            this.GControls.Add(this.Email);
            this.Name = "ContactListItem";
            this.Size = new System.Drawing.Size(612, 60);
            this.SubItems.Add(this.ContactSubItem);
            this.SubItems.Add(this.Company);
            this.SubItems.Add(this.JobTitle);
            this.SubItems.Add(this.Email);
            this.View = System.Windows.Forms.View.Details;
            this.ContactSubItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgContactHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCover)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
  }
