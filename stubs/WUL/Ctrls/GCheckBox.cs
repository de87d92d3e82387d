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
            Rectangle box = new Rectangle(glyph.X, glyph.Y, glyph.Width - 1, glyph.Height - 1);
            g.FillRectangle(Enabled ? SystemBrushes.Window : SystemBrushes.Control, box);
            using (Pen border = new Pen(hover && Enabled ? SystemColors.Highlight : SystemColors.ControlDark))
                g.DrawRectangle(border, box);
            Color mark = Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            if (checkState == CheckState.Checked)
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
            else if (checkState == CheckState.Indeterminate)
            {
                using (SolidBrush brush = new SolidBrush(mark))
                    g.FillRectangle(brush, Rectangle.Inflate(box, -3, -3));
            }
        }
    }

    /// <summary>
    /// What a check box and a radio button share: a glyph before the text, auto size, the hover
    /// look, Space as a click and the CheckedChanged event.
    /// </summary>
    public abstract class GCheckButtonBase : GControl
    {
        /// <summary>Side of the square a glyph is drawn in.</summary>
        const int GlyphSize = 13;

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

        /// <summary>The glyph and the text beside it, together.</summary>
        Size ContentSize()
        {
            Size t = GTextHelper.Measure(Text, Font, 0, false);
            return new Size(GlyphSize + (t.Width > 0 ? spacing + t.Width : 0), Math.Max(GlyphSize, t.Height));
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size content = ContentSize();
            return new Size(content.Width + Padding.Horizontal, content.Height + Padding.Vertical);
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
            Rectangle client = ClientRectangle;
            Padding padding = Padding;
            Rectangle area = new Rectangle(client.X + padding.Left, client.Y + padding.Top,
                client.Width - padding.Horizontal, client.Height - padding.Vertical);
            Size content = ContentSize();
            int width = Math.Min(area.Width, content.Width), height = content.Height;

            StringAlignment horizontal = GTextHelper.Horizontal(GlyphAlignment), vertical = GTextHelper.Vertical(GlyphAlignment);
            int x = area.X;
            if (horizontal == StringAlignment.Center)
                x = area.X + (area.Width - width) / 2;
            else if (horizontal == StringAlignment.Far)
                x = area.Right - width;
            int y = area.Y;
            if (vertical == StringAlignment.Center)
                y = area.Y + (area.Height - height) / 2;
            else if (vertical == StringAlignment.Far)
                y = area.Bottom - height;

            Rectangle glyph = new Rectangle(x, y + (height - GlyphSize) / 2, GlyphSize, GlyphSize);
            DrawGlyph(e.Graphics, glyph, hover);
            int textX = glyph.Right + spacing;
            using (StringFormat format = GTextHelper.MakeFormat(ContentAlignment.MiddleLeft, false, true, EllipsisPosition.End))
                GTextHelper.Draw(e.Graphics, Text, Font, Enabled ? ForeColor : SystemColors.GrayText,
                    new Rectangle(textX, y, Math.Max(0, area.Right - textX), height), format);
        }
    }
}
