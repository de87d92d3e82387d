// Replacement for the outside WUL.Ctrls.GGroupBox skinned group box: a G container drawn as a plain captioned frame.
using System;
using System.ComponentModel;
using System.Drawing;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>A frame with a caption around G controls; TextMargin is the caption's indent.</summary>
    public class GGroupBox : GControl
    {
        int textMargin = 8;

        [DefaultValue(8)]
        public int TextMargin
        {
            get { return textMargin; }
            set { textMargin = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            string text = Text;
            Size textSize = GTextHelper.Measure(text, Font, 0, false);
            int lineY = textSize.Height / 2;
            Rectangle frame = new Rectangle(0, lineY, Width - 1, Height - lineY - 1);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                if (string.IsNullOrEmpty(text))
                {
                    g.DrawRectangle(pen, frame);
                    return;
                }
                int gapLeft = textMargin - 2, gapRight = textMargin + textSize.Width + 2;
                g.DrawLine(pen, frame.Left, frame.Top, Math.Max(frame.Left, gapLeft), frame.Top);
                if (gapRight < frame.Right)
                    g.DrawLine(pen, gapRight, frame.Top, frame.Right, frame.Top);
                g.DrawLine(pen, frame.Left, frame.Top, frame.Left, frame.Bottom);
                g.DrawLine(pen, frame.Right, frame.Top, frame.Right, frame.Bottom);
                g.DrawLine(pen, frame.Left, frame.Bottom, frame.Right, frame.Bottom);
            }
            using (StringFormat format = GTextHelper.MakeFormat(ContentAlignment.TopLeft, false, true, EllipsisPosition.End))
                GTextHelper.Draw(g, text, Font, Enabled ? ForeColor : SystemColors.GrayText,
                    new Rectangle(textMargin, 0, Math.Max(0, Width - 2 * textMargin), textSize.Height), format);
        }
    }
}
