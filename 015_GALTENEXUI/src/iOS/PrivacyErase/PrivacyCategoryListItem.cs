/*
 * A list row that shows the localized title of one privacy category and draws a thin light
 * separator along its bottom edge. The category is fixed at construction, the title is written on
 * load and rewritten on every language change, and a category other than the three handled leaves
 * the label text as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using WUL.Ctrls;
using WUL.Forms;
using WUL.Localization;


namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    internal class PrivacyCategoryListItem : GUserControl
    {
        /// <summary>
        /// Chooses which localization key ShowText uses; it is never changed after the constructor.
        /// </summary>
        CategoryType category;

        private System.ComponentModel.IContainer components;
        private GLabel lbCategory;

        public PrivacyCategoryListItem(CategoryType category)
        {
            InitializeComponent();
            this.category = category;
        }

        protected override void OnLanguageChanged(EventArgs args)
        {
            base.OnLanguageChanged(args);
            // Rewrites the title so it follows the newly selected language.
            ShowText();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowText();
        }

        /// <summary>
        /// Each case passes a localization key plus an English fallback to ML.GetText.
        /// </summary>
        private void ShowText()
        {
            switch (category)
            {
                case CategoryType.AppData:
                    lbCategory.Text = ML.GetText("DR_SocialApp_Title", "SocialApp Data");
                    break;
                case CategoryType.Information:
                    lbCategory.Text = ML.GetText("DR_PersonalInfo_Title", "Personal Info");
                    break;
                case CategoryType.Media:
                    lbCategory.Text = ML.GetText("DR_Media_Data_Title", "Media Data");
                    break;
            }
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            // The line starts at x = 11, so it is indented from the left edge. It sits at Height -
            // 1, the last pixel row inside the control; for the designer height of 30 that is y =
            // 29.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(240, 240, 240), 1), new Point(11, Height - 1), new Point(Width, Height - 1));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.lbCategory = new WUL.Ctrls.GLabel();
            this.SuspendLayout();
            // 
            // lbCategory
            // 
            this.lbCategory.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbCategory.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbCategory.Location = new System.Drawing.Point(9, 3);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(198, 26);
            this.lbCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrivacyCategoryListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.GControls.Add(this.lbCategory);
            this.Name = "PrivacyCategoryListItem";
            this.Size = new System.Drawing.Size(210, 30);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
