// Replacement for the outside WUL.Ctrls.GLinkLabel (+ GLinkLabelLinkClickedEventArgs/Handler): a GLabel whose text is a clickable link; its markup tags are not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    public delegate void GLinkLabelLinkClickedEventHandler(object sender, GLinkLabelLinkClickedEventArgs e);

    /// <summary>Raised when the link of a <see cref="GLinkLabel"/> is clicked.</summary>
    public class GLinkLabelLinkClickedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A label that is a link: drawn in the link colours, underlined as LinkBehavior says, raising
    /// LinkClicked on a left click (or Enter/Space when focused). A LinkArea of length 0 makes it
    /// plain text; any other LinkArea links the whole text.
    /// </summary>
    public class GLinkLabel : GLabel
    {
        Color linkColor = Color.FromArgb(0, 0, 255);
        Color activeLinkColor = Color.Red;
        Color visitedLinkColor = Color.FromArgb(128, 0, 128);
        Color disabledLinkColor = Color.FromArgb(133, 133, 133);
        LinkBehavior linkBehavior = LinkBehavior.SystemDefault;
        LinkArea linkArea = new LinkArea(0, -1);
        bool hover;
        bool pressed;
        Font underlineFont;

        public event GLinkLabelLinkClickedEventHandler LinkClicked;

        public GLinkLabel()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        public Color LinkColor
        {
            get { return linkColor; }
            set { linkColor = value; Invalidate(); }
        }

        public Color ActiveLinkColor
        {
            get { return activeLinkColor; }
            set { activeLinkColor = value; Invalidate(); }
        }

        public Color VisitedLinkColor
        {
            get { return visitedLinkColor; }
            set { visitedLinkColor = value; Invalidate(); }
        }

        public Color DisabledLinkColor
        {
            get { return disabledLinkColor; }
            set { disabledLinkColor = value; Invalidate(); }
        }

        [DefaultValue(LinkBehavior.SystemDefault)]
        public LinkBehavior LinkBehavior
        {
            get { return linkBehavior; }
            set { linkBehavior = value; Invalidate(); }
        }

        public LinkArea LinkArea
        {
            get { return linkArea; }
            set
            {
                linkArea = value;
                UpdateCursor();
                Invalidate();
            }
        }

        bool HasLink
        {
            get { return linkArea.Length != 0 && !string.IsNullOrEmpty(Text); }
        }

        bool Underlined
        {
            get
            {
                if (!HasLink) return false;
                switch (linkBehavior)
                {
                    case LinkBehavior.NeverUnderline: return false;
                    case LinkBehavior.HoverUnderline: return hover;
                    default: return true;
                }
            }
        }

        protected override Color GetTextColor()
        {
            if (!HasLink) return base.GetTextColor();
            if (!Enabled) return disabledLinkColor;
            return pressed ? activeLinkColor : linkColor;
        }

        /// <summary>
        /// The text without its markup (&lt;a&gt;, &lt;b&gt;, &lt;font ...&gt; and their ends).
        /// </summary>
        protected override string DrawnText
        {
            get { return System.Text.RegularExpressions.Regex.Replace(Text, "</?(a|b|font)\\b[^>]*>", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase); }
        }

        protected override Font GetTextFont()
        {
            if (!Underlined) return Font;
            if (underlineFont == null || !underlineFont.FontFamily.Equals(Font.FontFamily) || underlineFont.Size != Font.Size
                || underlineFont.Style != (Font.Style | FontStyle.Underline))
            {
                if (underlineFont != null) underlineFont.Dispose();
                underlineFont = new Font(Font, Font.Style | FontStyle.Underline);
            }
            return underlineFont;
        }

        void UpdateCursor()
        {
            Cursor = HasLink && Enabled ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateCursor();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateCursor();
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
            if (e.Button == MouseButtons.Left && HasLink)
            {
                pressed = true;
                if (TabStop && CanFocus) Focus();
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool wasPressed = pressed;
            pressed = false;
            Invalidate();
            if (wasPressed && e.Button == MouseButtons.Left && ClientRectangle.Contains(e.Location) && HasLink && Enabled)
                OnLinkClicked(new GLinkLabelLinkClickedEventArgs());
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space) && HasLink && Enabled)
            {
                e.Handled = true;
                OnLinkClicked(new GLinkLabelLinkClickedEventArgs());
            }
        }

        protected virtual void OnLinkClicked(GLinkLabelLinkClickedEventArgs e)
        {
            GLinkLabelLinkClickedEventHandler handler = LinkClicked;
            if (handler != null) handler(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && underlineFont != null)
            {
                underlineFont.Dispose();
                underlineFont = null;
            }
            base.Dispose(disposing);
        }
    }
}
