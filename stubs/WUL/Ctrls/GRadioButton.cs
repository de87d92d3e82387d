// Replacement for the outside WUL.Ctrls.GRadioButton skinned radio button: a plain drawn radio button grouped by GroupIndex.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A radio button: the radio buttons of one parent with the same GroupIndex are checked one
    /// at a time. A click checks it; CheckedChanged is raised on checking and unchecking.
    /// </summary>
    public class GRadioButton : GControl
    {
        bool isChecked;
        int groupIndex;
        bool autoSize;
        bool hover;
        int spacing = 4;

        public event EventHandler CheckedChanged;

        public GRadioButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
        }

        protected override Size DefaultSize
        {
            get { return new Size(104, 24); }
        }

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

        [DefaultValue(false), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override bool AutoSize
        {
            get { return autoSize; }
            set { autoSize = value; AdjustAutoSize(); }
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

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            EventHandler handler = CheckedChanged;
            if (handler != null) handler(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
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

        void AdjustAutoSize()
        {
            if (autoSize && Dock == DockStyle.None)
                Size = GetPreferredSize(Size.Empty);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return GCheckGlyph.PreferredSize(Text, Font, Padding, spacing);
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
            Rectangle glyph, text;
            GCheckGlyph.Layout(ClientRectangle, Padding, ContentAlignment.MiddleLeft, spacing, Text, Font, out glyph, out text);
            GCheckGlyph.DrawRadio(e.Graphics, glyph, isChecked, Enabled, hover);
            GCheckGlyph.DrawText(e.Graphics, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, text);
        }
    }
}
