// Replacement for the outside WUL.Ctrls.GRadioButton skinned radio button: a plain drawn radio button grouped by GroupIndex.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A radio button: the radio buttons of one parent with the same GroupIndex are checked one
    /// at a time. A click checks it; CheckedChanged is raised on checking and unchecking.
    /// </summary>
    public class GRadioButton : GCheckButtonBase
    {
        bool isChecked;
        int groupIndex;

        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value)
                    UncheckGroup();
                Invalidate();
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        [DefaultValue(0)]
        public int GroupIndex
        {
            get { return groupIndex; }
            set
            {
                groupIndex = value;
                if (isChecked)
                    UncheckGroup();
            }
        }

        void UncheckGroup()
        {
            Control parent = ((Control)this).Parent;
            if (parent == null) return;
            foreach (Control c in parent.Controls)
            {
                GRadioButton other = c as GRadioButton;
                if (other != null && other != this && other.GroupIndex == GroupIndex)
                    other.Checked = false;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (isChecked)
                UncheckGroup();
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void DrawGlyph(Graphics g, Rectangle glyph, bool hover)
        {
            Rectangle circle = new Rectangle(glyph.X, glyph.Y, glyph.Width - 1, glyph.Height - 1);
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(Enabled ? SystemBrushes.Window : SystemBrushes.Control, circle);
            using (Pen border = new Pen(hover && Enabled ? SystemColors.Highlight : SystemColors.ControlDark))
                g.DrawEllipse(border, circle);
            if (isChecked)
            {
                using (SolidBrush brush = new SolidBrush(Enabled ? SystemColors.ControlText : SystemColors.GrayText))
                    g.FillEllipse(brush, Rectangle.Inflate(circle, -3, -3));
            }
            g.SmoothingMode = old;
        }
    }
}
