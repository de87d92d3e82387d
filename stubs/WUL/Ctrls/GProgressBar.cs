// Replacement for the outside WUL.Ctrls.GProgressBar skinned progress bar: a plain drawn 0-100 bar with an optional percent text.
using System;
using System.ComponentModel;
using System.Drawing;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>A progress bar from 0 to 100; values outside are clamped.</summary>
    public class GProgressBar : GControl
    {
        int value;
        bool showPercent = true;

        public GProgressBar()
        {
            TabStop = false;
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(0, Math.Min(100, value));
                if (this.value == v) return;
                this.value = v;
                Invalidate();
            }
        }

        [DefaultValue(true)]
        public bool ShowPercent
        {
            get { return showPercent; }
            set { showPercent = value; Invalidate(); }
        }

        /// <summary>Name of the bar's skin image; not shipped, so only kept.</summary>
        [DefaultValue(null)]
        public string SkinName { get; set; }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (r.Width <= 0 || r.Height <= 0) return;
            g.FillRectangle(SystemBrushes.ControlLight, r);
            int filled = (int)((long)(r.Width - 1) * value / 100);
            if (filled > 0)
                g.FillRectangle(SystemBrushes.Highlight, r.X + 1, r.Y + 1, filled, r.Height - 1);
            g.DrawRectangle(SystemPens.ControlDark, r);
            if (showPercent)
            {
                using (StringFormat format = GTextHelper.MakeFormat(ContentAlignment.MiddleCenter, false, false, EllipsisPosition.End))
                    GTextHelper.Draw(g, value + "%", Font, ForeColor, r, format);
            }
        }
    }
}
