// Replacement for the outside WUL.Ctrls.GCheckBox skinned check box: a plain drawn three-state check box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A check box. A click turns Checked into Unchecked and anything else into Checked; every
    /// change of CheckState (by click or from code) raises CheckedChanged.
    /// </summary>
    public class GCheckBox : GCheckButtonBase
    {
        CheckState checkState;
        ContentAlignment contentLayout = ContentAlignment.MiddleLeft;

        [DefaultValue(CheckState.Unchecked)]
        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                Invalidate();
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        /// <summary>True when checked or indeterminate.</summary>
        [DefaultValue(false)]
        public bool Checked
        {
            get { return checkState != CheckState.Unchecked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>Where the box and its text sit together inside the control.</summary>
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment ContentLayout
        {
            get { return contentLayout; }
            set { contentLayout = value; Invalidate(); }
        }

        protected override ContentAlignment GlyphAlignment
        {
            get { return contentLayout; }
        }

        protected override void OnClick(EventArgs e)
        {
            CheckState = checkState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            base.OnClick(e);
        }

        protected override void DrawGlyph(Graphics g, Rectangle glyph, bool hover)
        {
            GCheckGlyph.DrawBox(g, glyph, checkState, Enabled, hover);
        }
    }

    /// <summary>
    /// What a check box and a radio button share: a glyph before the text, auto size, the hover
    /// look, Space as a click and the CheckedChanged event.
    /// </summary>
    public abstract class GCheckButtonBase : GControl
    {
        int spacing = 4;
        bool autoSize;
        bool hover;

        public event EventHandler CheckedChanged;

        protected GCheckButtonBase()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
        }

        protected override Size DefaultSize
        {
            get { return new Size(104, 24); }
        }

        /// <summary>Gap between glyph and text.</summary>
        [DefaultValue(4)]
        public int Spacing
        {
            get { return spacing; }
            set { spacing = value; AdjustAutoSize(); Invalidate(); }
        }

        [DefaultValue(false), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override bool AutoSize
        {
            get { return autoSize; }
            set { autoSize = value; AdjustAutoSize(); }
        }

        /// <summary>Where the glyph and its text sit together inside the control.</summary>
        protected virtual ContentAlignment GlyphAlignment
        {
            get { return ContentAlignment.MiddleLeft; }
        }

        protected abstract void DrawGlyph(Graphics g, Rectangle glyph, bool hover);

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            EventHandler handler = CheckedChanged;
            if (handler != null) handler(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space && Enabled)
            {
                e.Handled = true;
                OnClick(EventArgs.Empty);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return GCheckGlyph.PreferredSize(Text, Font, Padding, spacing);
        }

        void AdjustAutoSize()
        {
            if (autoSize && Dock == DockStyle.None)
                Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            AdjustAutoSize();
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustAutoSize();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            Invalidate();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle glyph, text;
            GCheckGlyph.Layout(ClientRectangle, Padding, GlyphAlignment, spacing, Text, Font, out glyph, out text);
            DrawGlyph(e.Graphics, glyph, hover);
            GCheckGlyph.DrawText(e.Graphics, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, text);
        }
    }

    /// <summary>Layout and plain drawing of check box and radio button glyphs.</summary>
    internal static class GCheckGlyph
    {
        public const int GlyphSize = 13;

        public static Size PreferredSize(string text, Font font, Padding padding, int spacing)
        {
            Size t = GTextHelper.Measure(text, font, 0, false);
            int width = GlyphSize + (t.Width > 0 ? spacing + t.Width : 0);
            return new Size(width + padding.Horizontal, Math.Max(GlyphSize, t.Height) + padding.Vertical);
        }

        public static void Layout(Rectangle client, Padding padding, ContentAlignment align, int spacing, string text, Font font,
            out Rectangle glyph, out Rectangle textBounds)
        {
            Rectangle area = new Rectangle(client.X + padding.Left, client.Y + padding.Top,
                client.Width - padding.Horizontal, client.Height - padding.Vertical);
            Size t = GTextHelper.Measure(text, font, 0, false);
            int width = Math.Min(area.Width, GlyphSize + (t.Width > 0 ? spacing + t.Width : 0));
            int height = Math.Max(GlyphSize, t.Height);

            int x = area.X;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x = area.X + (area.Width - width) / 2;
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = area.Right - width;
            int y = area.Y;
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y = area.Y + (area.Height - height) / 2;
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = area.Bottom - height;

            glyph = new Rectangle(x, y + (height - GlyphSize) / 2, GlyphSize, GlyphSize);
            int textX = glyph.Right + spacing;
            textBounds = new Rectangle(textX, y, Math.Max(0, area.Right - textX), height);
        }

        public static void DrawText(Graphics g, string text, Font font, Color color, Rectangle bounds)
        {
            using (StringFormat format = GTextHelper.MakeFormat(ContentAlignment.MiddleLeft, false, true, EllipsisPosition.End))
                GTextHelper.Draw(g, text, font, color, bounds, format);
        }

        public static void DrawBox(Graphics g, Rectangle r, CheckState state, bool enabled, bool hover)
        {
            Rectangle box = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
            g.FillRectangle(enabled ? SystemBrushes.Window : SystemBrushes.Control, box);
            using (Pen border = new Pen(hover && enabled ? SystemColors.Highlight : SystemColors.ControlDark))
                g.DrawRectangle(border, box);
            Color mark = enabled ? SystemColors.ControlText : SystemColors.GrayText;
            if (state == CheckState.Checked)
            {
                SmoothingMode old = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(mark, 2f))
                    g.DrawLines(pen, new[]
                    {
                        new PointF(box.X + 2.5f, box.Y + box.Height / 2f),
                        new PointF(box.X + box.Width * 0.42f, box.Bottom - 3f),
                        new PointF(box.Right - 2.5f, box.Y + 3f),
                    });
                g.SmoothingMode = old;
            }
            else if (state == CheckState.Indeterminate)
            {
                using (SolidBrush brush = new SolidBrush(mark))
                    g.FillRectangle(brush, Rectangle.Inflate(box, -3, -3));
            }
        }

        public static void DrawRadio(Graphics g, Rectangle r, bool isChecked, bool enabled, bool hover)
        {
            Rectangle circle = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(enabled ? SystemBrushes.Window : SystemBrushes.Control, circle);
            using (Pen border = new Pen(hover && enabled ? SystemColors.Highlight : SystemColors.ControlDark))
                g.DrawEllipse(border, circle);
            if (isChecked)
            {
                using (SolidBrush brush = new SolidBrush(enabled ? SystemColors.ControlText : SystemColors.GrayText))
                    g.FillEllipse(brush, Rectangle.Inflate(circle, -3, -3));
            }
            g.SmoothingMode = old;
        }
    }
}
