/*
 * Shows one contact as a header (name plus photo) above a scrolling list of property rows.
 * LoadContact calls Reset to clear the view, then builds a display name from the name parts. It
 * asks ContactDetailLayoutBuilder for the row controls, loads the photo and colours the name by
 * recovered state. The builder walks the contact's collections in a fixed order and adds a
 * ContactGapItem after each group that produced rows. Each of the two panels shows its scrollbars
 * only while the pointer is over it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRELIN.Device;

using WUL.Ctrls;
using WUL.Localization;
namespace GALTENEX.UI.iOS.PrivacyErase
{
    /// <summary>
    /// Hidden from the designer toolbox. The nine property items that InitializeComponent places in
    /// layPanel stay visible until Reset or LoadContact clears them.
    /// </summary>
    [ToolboxItem(false)]
    class ContactDetailControl : GUserControl
    {
        private IContainer components;
        private GImage imgHead;
        private GLabel lbName;
        private GFlowLayoutPanel layPanel;
        private ContactNormalPropertyItem contactNormalPropertyUIItem1;
        private ContactNormalPropertyItem contactNormalPropertyUIItem2;
        private ContactNormalPropertyItem contactNormalPropertyUIItem3;
        private ContactNormalPropertyItem contactNormalPropertyUIItem4;
        private ContactNormalPropertyItem contactNormalPropertyUIItem5;
        private ContactAddressPropertyItem contactAddressPropertyUIItem1;
        private ContactNormalPropertyItem contactNormalPropertyUIItem7;
        private ContactNormalPropertyItem contactNormalPropertyUIItem6;
        private ContactAddressPropertyItem contactAddressPropertyUIItem2;
        /// <summary>
        /// Sits at the same location and size as imgHead (115,0, 80x80) and is made visible only
        /// when a contact photo has been decoded.
        /// </summary>
        private GImage imgCover;
        private GImage imgLine;
        private GPanel plName;

        public ContactDetailControl()
        {
            InitializeComponent();
            // Reset restores this same colour, so a fresh control and a reset one look alike.
            lbName.ForeColor = GALTENEX.UI.Utils.CommonNewUtil.WindowTitle;
        }

        /// <summary>
        /// Puts every header field back to its default and empties layPanel. LoadContact calls it
        /// first so nothing from the previous contact carries over.
        /// </summary>
        public void Reset()
        {
            imgCover.Visible = false;
            imgHead.Image = null;
            imgHead.SkinName = "BiggerWhatsAppContact";
            lbName.Text = string.Empty;
            lbName.ForeColor = GALTENEX.UI.Utils.CommonNewUtil.WindowTitle;
            layPanel.GControls.Clear();
        }

        public void LoadContact(IContact contact, IContactPropertyLabelList labels)
        {
            // Because the view is cleared first, an exception later on leaves only part of this
            // contact shown, never a mix with the previous contact.
            Reset();
            try
            {
                string fullName = string.Empty;

                // A null name part becomes an empty string, so the formatting below never sees
                // null.
                string givenName = contact.GivenName != null ? contact.GivenName.Trim() : "";
                string middleName = contact.MiddleName != null ? contact.MiddleName.Trim() : "";
                string familyName = contact.FamilyName != null ? contact.FamilyName.Trim() : "";
                // Trim removes the separator left by an empty part: given "Ann" with no middle or
                // family name gives "Ann ", which trims to "Ann".
                if (String.IsNullOrEmpty(middleName))
                {
                    fullName = string.Format("{0} {1}", givenName, familyName).Trim();
                }
                else
                {
                    fullName = string.Format("{0} {1} {2}", givenName, middleName, familyName).Trim();
                    
                }
                string prefix = contact.Prefix != null ? contact.Prefix.Trim() : "";
                string suffix = contact.Suffix != null ? contact.Suffix.Trim() : "";
                if (!string.IsNullOrEmpty(prefix))
                {
                    // Prefix and suffix are added without a later Trim. A contact with only prefix
                    // "Dr" gets "Dr " and so never falls back to "Unknown".
                    fullName = prefix + " " + fullName;
                }
                if (!string.IsNullOrEmpty(suffix))
                {
                    fullName = fullName + " " + suffix;
                }
                // The localized "Unknown" text is used only when every name part, prefix and
                // suffix included, is empty.
                lbName.Text = string.IsNullOrEmpty(fullName) ? ML.GetText("INF_Unknown_Numbers", "Unknown") : fullName;
                layPanel.GControls.AddRange(ContactDetailLayoutBuilder.GetLayoutedControls(contact, labels));
                SetContactPic(contact);
                // This overrides the WindowTitle colour set by Reset: orange (255,120,0) for a
                // recovered contact, grey (102,102,102) otherwise.
                if (IRecoveryDataItemHelper.IsRecovered(contact))
                {
                    lbName.ForeColor = Color.FromArgb(255, 120, 0);
                }
                else
                {
                    lbName.ForeColor = Color.FromArgb(102,102,102);
                }
                
            }
            catch(Exception ex)
            {
                // The passed-in contact is changed here: its PictureData is cleared whenever any
                // step above throws, and the error is only traced.
                contact.PictureData = null;
                System.Diagnostics.Trace.WriteLine("[ContactDetialUIItem] - LoadContact Expetion: " + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Decodes PictureData with Image.FromStream and scales it to imgHead's 80x80 with new
        /// Bitmap(img, size), which does not keep the aspect ratio. Missing data or a decode
        /// failure falls back to the default skin.
        /// </summary>
        private void SetContactPic(IContact contact)
        {
            try
            {
                imgHead.Image = null;
                if (contact.PictureData != null)
                {
                    // The skin is emptied before the photo is assigned. The else and catch
                    // branches put the default skin back.
                    imgHead.SkinName = string.Empty;
                    System.IO.Stream s = new System.IO.MemoryStream(contact.PictureData);
                    Image img = Image.FromStream(s);

                    imgHead.Image = new Bitmap(img, imgHead.Size);
                    // Reached only after a successful decode. If FromStream throws, the catch
                    // hides the cover instead.
                    imgCover.Visible = true;
                }
                else
                {
                    imgHead.SkinName = "BiggerWhatsAppContact";
                    imgCover.Visible = false;
                }
            }
            catch
            {
                imgHead.SkinName = "BiggerWhatsAppContact";
                imgCover.Visible = false;
            }
        }

        /// <summary>
        /// layPanel shows both scrollbars while hovered; plName below shows only a vertical one.
        /// Both hide them again on leave.
        /// </summary>
        private void layPanel_MouseEnter(object sender, EventArgs e)
        {
            layPanel.ScrollBars = WUL.Ctrls.GScrollBars.Both;
        }

        private void layPanel_MouseLeave(object sender, EventArgs e)
        {
            layPanel.ScrollBars = WUL.Ctrls.GScrollBars.None;
        }
        private void plName_MouseEnter(object sender, EventArgs e)
        {
            plName.ScrollBars = WUL.Ctrls.GScrollBars.Vertical;
        }

        private void plName_MouseLeave(object sender, EventArgs e)
        {
            plName.ScrollBars = WUL.Ctrls.GScrollBars.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        # region Designer generated code

        /// <summary>
        /// The header panel plName spans y=15 to 133, the divider imgLine is at y=140 and layPanel
        /// starts at y=150, filling the rest of the 500x520 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgHead = new WUL.Ctrls.GImage();
            this.lbName = new WUL.Ctrls.GLabel();
            this.layPanel = new WUL.Ctrls.GFlowLayoutPanel();
            this.contactNormalPropertyUIItem7 = new ContactNormalPropertyItem();
            this.contactNormalPropertyUIItem6 = new ContactNormalPropertyItem();
            this.contactNormalPropertyUIItem1 = new ContactNormalPropertyItem();
            this.contactNormalPropertyUIItem2 = new ContactNormalPropertyItem();
            this.contactNormalPropertyUIItem3 = new ContactNormalPropertyItem();
            this.contactNormalPropertyUIItem4 = new ContactNormalPropertyItem();
            this.contactNormalPropertyUIItem5 = new ContactNormalPropertyItem();
            this.contactAddressPropertyUIItem1 = new ContactAddressPropertyItem();
            this.contactAddressPropertyUIItem2 = new ContactAddressPropertyItem();
            this.imgCover = new WUL.Ctrls.GImage();
            this.imgLine = new WUL.Ctrls.GImage();
            this.plName = new WUL.Ctrls.GPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imgHead)).BeginInit();
            this.layPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).BeginInit();
            this.plName.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgHead
            // 
            this.imgHead.Location = new System.Drawing.Point(115, 0);
            this.imgHead.Name = "imgHead";
            this.imgHead.Size = new System.Drawing.Size(80, 80);
            this.imgHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgHead.SkinName = "BiggerWhatsAppContact";
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new System.Drawing.Font("Tahoma", 13.5F, System.Drawing.FontStyle.Bold);
            this.lbName.Location = new System.Drawing.Point(23, 84);
            this.lbName.Margin = new System.Windows.Forms.Padding(0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(265, 30);
            this.lbName.Text = "Licy";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layPanel
            // 
            this.layPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.layPanel.AutoScrollMinSize = new System.Drawing.Size(0, 587);
            this.layPanel.FloatScrollBar = true;
            this.layPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem7);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem6);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem1);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem2);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem3);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem4);
            this.layPanel.GControls.Add(this.contactNormalPropertyUIItem5);
            this.layPanel.GControls.Add(this.contactAddressPropertyUIItem1);
            this.layPanel.GControls.Add(this.contactAddressPropertyUIItem2);
            this.layPanel.Location = new System.Drawing.Point(0, 150);
            this.layPanel.Name = "layPanel";
            this.layPanel.Padding = new System.Windows.Forms.Padding(144, 2, 0, 0);
            this.layPanel.Size = new System.Drawing.Size(500, 370);
            this.layPanel.MouseEnter += new System.EventHandler(this.layPanel_MouseEnter);
            this.layPanel.MouseLeave += new System.EventHandler(this.layPanel_MouseLeave);
            // 
            // contactNormalPropertyUIItem7
            // 
            this.contactNormalPropertyUIItem7.AutoSize = true;
            this.contactNormalPropertyUIItem7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem7.Location = new System.Drawing.Point(144, 2);
            this.contactNormalPropertyUIItem7.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem7.Name = "contactNormalPropertyUIItem7";
            this.contactNormalPropertyUIItem7.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem7.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem7.TabStop = true;
            // 
            // contactNormalPropertyUIItem6
            // 
            this.contactNormalPropertyUIItem6.AutoSize = true;
            this.contactNormalPropertyUIItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem6.Location = new System.Drawing.Point(144, 25);
            this.contactNormalPropertyUIItem6.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem6.Name = "contactNormalPropertyUIItem6";
            this.contactNormalPropertyUIItem6.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem6.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem6.TabStop = true;
            // 
            // contactNormalPropertyUIItem1
            // 
            this.contactNormalPropertyUIItem1.AutoSize = true;
            this.contactNormalPropertyUIItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem1.Location = new System.Drawing.Point(144, 48);
            this.contactNormalPropertyUIItem1.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem1.Name = "contactNormalPropertyUIItem1";
            this.contactNormalPropertyUIItem1.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem1.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem1.TabStop = true;
            // 
            // contactNormalPropertyUIItem2
            // 
            this.contactNormalPropertyUIItem2.AutoSize = true;
            this.contactNormalPropertyUIItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem2.Location = new System.Drawing.Point(144, 71);
            this.contactNormalPropertyUIItem2.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem2.Name = "contactNormalPropertyUIItem2";
            this.contactNormalPropertyUIItem2.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem2.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem2.TabStop = true;
            // 
            // contactNormalPropertyUIItem3
            // 
            this.contactNormalPropertyUIItem3.AutoSize = true;
            this.contactNormalPropertyUIItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem3.Location = new System.Drawing.Point(144, 94);
            this.contactNormalPropertyUIItem3.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem3.Name = "contactNormalPropertyUIItem3";
            this.contactNormalPropertyUIItem3.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem3.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem3.TabStop = true;
            // 
            // contactNormalPropertyUIItem4
            // 
            this.contactNormalPropertyUIItem4.AutoSize = true;
            this.contactNormalPropertyUIItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem4.Location = new System.Drawing.Point(144, 117);
            this.contactNormalPropertyUIItem4.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem4.Name = "contactNormalPropertyUIItem4";
            this.contactNormalPropertyUIItem4.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem4.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem4.TabStop = true;
            // 
            // contactNormalPropertyUIItem5
            // 
            this.contactNormalPropertyUIItem5.AutoSize = true;
            this.contactNormalPropertyUIItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactNormalPropertyUIItem5.Location = new System.Drawing.Point(144, 140);
            this.contactNormalPropertyUIItem5.Margin = new System.Windows.Forms.Padding(0);
            this.contactNormalPropertyUIItem5.Name = "contactNormalPropertyUIItem5";
            this.contactNormalPropertyUIItem5.Padding = new System.Windows.Forms.Padding(3);
            this.contactNormalPropertyUIItem5.Size = new System.Drawing.Size(218, 23);
            this.contactNormalPropertyUIItem5.TabStop = true;
            // 
            // contactAddressPropertyUIItem1
            // 
            this.contactAddressPropertyUIItem1.AutoSize = true;
            this.contactAddressPropertyUIItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactAddressPropertyUIItem1.Location = new System.Drawing.Point(147, 173);
            this.contactAddressPropertyUIItem1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.contactAddressPropertyUIItem1.Name = "contactAddressPropertyUIItem1";
            this.contactAddressPropertyUIItem1.Size = new System.Drawing.Size(218, 200);
            this.contactAddressPropertyUIItem1.TabStop = true;
            // 
            // contactAddressPropertyUIItem2
            // 
            this.contactAddressPropertyUIItem2.AutoSize = true;
            this.contactAddressPropertyUIItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.contactAddressPropertyUIItem2.Location = new System.Drawing.Point(147, 386);
            this.contactAddressPropertyUIItem2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.contactAddressPropertyUIItem2.Name = "contactAddressPropertyUIItem2";
            this.contactAddressPropertyUIItem2.Size = new System.Drawing.Size(218, 200);
            this.contactAddressPropertyUIItem2.TabStop = true;
            // 
            // imgCover
            // 
            this.imgCover.Location = new System.Drawing.Point(115, 0);
            this.imgCover.Name = "imgCover";
            this.imgCover.Size = new System.Drawing.Size(80, 80);
            this.imgCover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgCover.SkinName = "BiggerWhatsAppContact(1)";
            // 
            // imgLine
            // 
            this.imgLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.imgLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(236)))));
            this.imgLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(182)))));
            this.imgLine.Location = new System.Drawing.Point(110, 140);
            this.imgLine.MinimumSize = new System.Drawing.Size(200, 1);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new System.Drawing.Size(280, 1);
            // 
            // plName
            // 
            this.plName.AutoScrollMinSize = new System.Drawing.Size(265, 0);
            this.plName.GControls.Add(this.imgHead);
            this.plName.GControls.Add(this.lbName);
            this.plName.GControls.Add(this.imgCover);
            this.plName.Location = new System.Drawing.Point(95, 15);
            this.plName.Margin = new System.Windows.Forms.Padding(0);
            this.plName.Name = "plName";
            this.plName.ScrollBars = WUL.Ctrls.GScrollBars.None;
            this.plName.Size = new System.Drawing.Size(310, 118);
            this.plName.TabIndex = 7;
            this.plName.MouseEnter += new System.EventHandler(this.plName_MouseEnter);
            this.plName.MouseLeave += new System.EventHandler(this.plName_MouseLeave);
            // 
            // BRContactDetailControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.GControls.Add(this.layPanel);
            this.GControls.Add(this.imgLine);
            this.GControls.Add(this.plName);
            this.Name = "BRContactDetailControl";
            this.Size = new System.Drawing.Size(500, 520);
            ((System.ComponentModel.ISupportInitialize)(this.imgHead)).EndInit();
            this.layPanel.ResumeLayout(false);
            this.layPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLine)).EndInit();
            this.plName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        # endregion
    }

    /// <summary>
    /// Turns a contact's properties into an ordered list of row controls for ContactDetailControl.
    /// </summary>
    class ContactDetailLayoutBuilder
    {
        /// <summary>
        /// Group order is nickname, organizations, phones, emails, addresses, websites, IMs, dates,
        /// SIPs, groups, notes. Each group except notes is followed by a gap row when it added
        /// anything.
        /// </summary>
        public static ICollection GetLayoutedControls(IContact contact, IContactPropertyLabelList labels)
        {
            // create the list
            List<WUL.Ctrls.GUserControl> list = new List<WUL.Ctrls.GUserControl>();
            // oldCount holds the list size before a group. A later count that differs means the
            // group added rows, and so a gap follows.
            int oldCount = list.Count;

            // Only the first nickname is shown, and only when its Value is not empty.
            if (contact.NickNames.Count > 0 && !String.IsNullOrEmpty(contact.NickNames[0].Value))
                list.Add(new ContactNormalPropertyItem(contact.NickNames[0], PropertyLabelType.Nickname));
            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            oldCount = list.Count;
            // for each company
            foreach (IOrganizationProperty orgProp in contact.Organizations)
            {
                // An organization with both Job and Company empty gets no row.
                if (String.IsNullOrEmpty(orgProp.Job) && String.IsNullOrEmpty(orgProp.Company))
                    oldCount--;
                else
                    list.Add(new ContactOrganizationItem(orgProp));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // add all the Numbers
            oldCount = list.Count;
            // Every phone gets a row, even one with an empty value, unlike nicknames and notes.
            // The same holds for the loops below.
            foreach (IContactNormalProperty contProp in contact.PhoneNumbers)
            {
                list.Add(new ContactNormalPropertyItem(contProp, labels, PropertyLabelType.Phone));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // Emails !!!
            oldCount = list.Count;
            foreach (IContactNormalProperty contProp in contact.Emails)
            {
                list.Add(new ContactNormalPropertyItem(contProp, labels, PropertyLabelType.Email));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // Addresses
            oldCount = list.Count;
            foreach (IAddressProperty addrProp in contact.Addresses)
            {
                list.Add(new ContactAddressPropertyItem(addrProp, labels));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // URLs
            oldCount = list.Count;
            foreach (IContactNormalProperty contProp in contact.Websites)
            {
                list.Add(new ContactNormalPropertyItem(contProp, labels, PropertyLabelType.Url));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // IMs
            oldCount = list.Count;
            foreach (IContactNormalProperty addrProp in contact.IMAddresses)
            {
                list.Add(new ContactNormalPropertyItem(addrProp, labels, PropertyLabelType.IMAddress));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // Dates
            oldCount = list.Count;
            foreach (IContactDateProperty contProp in contact.Dates)
            {
                list.Add(new ContactNormalPropertyItem(contProp, labels, PropertyLabelType.Date));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // SIPs
            oldCount = list.Count;
            foreach (IContactNormalProperty contProp in contact.Sips)
            {
                list.Add(new ContactNormalPropertyItem(contProp, labels, PropertyLabelType.Sip));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // Related names
            oldCount = list.Count;
            // Group entries are shown with the RelatedNames label type.
            foreach (IContactGroupProperty contProp in contact.Groups)
            {
                list.Add(new ContactNormalPropertyItem(contProp, labels, PropertyLabelType.RelatedNames));
            }

            if (list.Count != oldCount)
                list.Add(new ContactGapItem());

            // Notes
            oldCount = list.Count;

            // The whole Notes collection goes to a single ContactNoteItem, but only when the first
            // note's Value is not empty. No gap follows, since notes are the last group.
            if (contact.Notes.Count > 0 && !string.IsNullOrEmpty(contact.Notes[0].Value))
                list.Add(new ContactNoteItem(contact.Notes, PropertyLabelType.Note));

            // Returned as an ICollection so LoadContact can pass it straight to
            // GControls.AddRange.
            return list;
        }
    }
}
