namespace GALTENEX.UI.iOS.PrivacyErase
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using WUL.Ctrls;
    using WUL.Forms;
    using WUL.Localization;

    /// <summary>
    /// The tip a private-data page shows over its list when the search or the "only deleted" filter
    /// leaves nothing to show; the page switches it with Visible.
    /// </summary>
    [ToolboxItem(true)]
    public class SearchEmptyTipControl : GUserControl
    {
        private GLabel lbTip;

        public SearchEmptyTipControl()
        {
            this.lbTip = new GLabel();
            this.lbTip.Name = "lbTip";
            this.lbTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTip.TextAlign = ContentAlignment.MiddleCenter;
            this.lbTip.ForeColor = Color.FromArgb(102, 102, 102);
            this.GControls.Add(this.lbTip);
            this.BackgroundSkin = "SearchTipControl";
            this.Size = new Size(427, 79);
            this.LoadTexts();
        }

        protected override void OnLoadLanguage(EventArgs e)
        {
            base.OnLoadLanguage(e);
            this.LoadTexts();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            // The "SearchTipControl" skin is not shipped: a plain light frame stands for it.
            using (Pen pen = new Pen(Color.FromArgb(221, 221, 221)))
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void LoadTexts()
        {
            this.lbTip.Text = ML.GetText("INF_SearchEmptyTip", "No matching data found.");
        }
    }
}
