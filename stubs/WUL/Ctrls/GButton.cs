// Replacement for the outside WUL.Ctrls.GButton skinned button: a plain drawn button with checked state and radio-like groups.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A push button. With AutoCheck a click checks it: a button with a GroupIndex other than 0
    /// becomes the one checked button of its group (the buttons of that GroupIndex in the same
    /// parent), any other toggles. Skins and glyphs are not shipped, so it draws plainly.
    /// </summary>
    public class GButton : GControl
    {
        bool autoSize;
        bool isChecked;
        int groupIndex;
        bool hover;
        bool pressed;
        bool adjusting;
        double opacity = 1;

        public GButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            CheckAsPressed = true;
            Spacing = 4;
        }

        protected override Size DefaultSize
        {
            get { return new Size(75, 23); }
        }

        [DefaultValue(false), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override bool AutoSize
        {
            get { return autoSize; }
            set
            {
                if (autoSize == value) return;
                autoSize = value;
                AdjustAutoSize();
            }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex != 0)
                    UncheckGroup();
                Invalidate();
            }
        }

        /// <summary>A click checks the button (see the class summary).</summary>
        [DefaultValue(false)]
        public bool AutoCheck { get; set; }

        /// <summary>Draw the checked state as pressed.</summary>
        [DefaultValue(true)]
        public bool CheckAsPressed { get; set; }

        /// <summary>Buttons of one parent with the same non-zero GroupIndex are checked one at a time.</summary>
        [DefaultValue(0)]
        public int GroupIndex
        {
            get { return groupIndex; }
            set
            {
                groupIndex = value;
                if (isChecked && value != 0)
                    UncheckGroup();
            }
        }

        /// <summary>Name of the glyph skin image; not shipped, so only kept.</summary>
        [DefaultValue(null)]
        public string GlyphSkin { get; set; }

        /// <summary>Gap between glyph and text.</summary>
        [DefaultValue(4)]
        public int Spacing { get; set; }

        [DefaultValue(TextGlyphRelation.Overlay)]
        public TextGlyphRelation TextGlyphRelation { get; set; }

        /// <summary>Given to the form when the button is clicked.</summary>
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult { get; set; }

        /// <summary>0 (invisible) to 1 (opaque).</summary>
        [DefaultValue(1.0)]
        public double Opacity
        {
            get { return opacity; }
            set
            {
                opacity = Math.Max(0, Math.Min(1, value));
                Invalidate();
            }
        }

        void UncheckGroup()
        {
            Control parent = ((Control)this).Parent;
            if (parent == null) return;
            foreach (Control c in parent.Controls)
            {
                GButton other = c as GButton;
                if (other != null && other != this && other.GroupIndex == GroupIndex)
                    other.Checked = false;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (isChecked && GroupIndex != 0)
                UncheckGroup();
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck)
                Checked = GroupIndex != 0 || !Checked;
            if (DialogResult != DialogResult.None)
            {
                Form form = FindForm();
                if (form != null) form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if ((e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) && Enabled)
            {
                e.Handled = true;
                OnClick(EventArgs.Empty);
            }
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
            pressed = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = GTextHelper.Measure(Text, Font, 0, false);
            Padding p = Padding;
            return new Size(Math.Max(text.Width + p.Horizontal + 8, MinimumSize.Width),
                Math.Max(text.Height + p.Vertical + 6, MinimumSize.Height));
        }

        void AdjustAutoSize()
        {
            if (!autoSize || adjusting || Dock == DockStyle.Fill) return;
            adjusting = true;
            try
            {
                Size size = GetPreferredSize(Size.Empty);
                if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) size.Width = Width;
                else if (Dock == DockStyle.Left || Dock == DockStyle.Right) size.Height = Height;
                if (size != Size) Size = size;
            }
            finally
            {
                adjusting = false;
            }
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

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            AdjustAutoSize();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            if (r.Width <= 1 || r.Height <= 1) return;
            r.Width--;
            r.Height--;

            bool down = (pressed && hover) || (isChecked && CheckAsPressed);
            Color face = BackColor.A == 0 ? SystemColors.Control : BackColor;
            if (!Enabled) face = SystemColors.Control;
            else if (down) face = ControlPaint.Dark(face, 0.05f);
            else if (hover) face = ControlPaint.Light(face, 0.5f);
            using (SolidBrush brush = new SolidBrush(GTextHelper.Fade(face, opacity)))
                g.FillRectangle(brush, r);
            using (Pen pen = new Pen(GTextHelper.Fade(isChecked ? SystemColors.Highlight : SystemColors.ControlDark, opacity)))
            {
                g.DrawRectangle(pen, r);
                if (isChecked && !CheckAsPressed)
                    g.DrawRectangle(pen, Rectangle.Inflate(r, -1, -1));
            }

            Padding p = Padding;
            Rectangle textBounds = new Rectangle(r.X + p.Left + 2, r.Y + p.Top + 1, r.Width - p.Horizontal - 4, r.Height - p.Vertical - 2);
            if (down) textBounds.Offset(1, 1);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (StringFormat format = GTextHelper.MakeFormat(ContentAlignment.MiddleCenter, true, true, EllipsisPosition.End))
                GTextHelper.Draw(g, Text, Font, GTextHelper.Fade(color, opacity), textBounds, format);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -3, -3));
        }
    }
}
