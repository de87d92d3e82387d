// Replacement for the outside WUL.Ctrls.GScrollableControl: a G container that scrolls with WinForms auto-scrolling.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A G container that scrolls its content. ScrollBars picks the scroll bars: None turns
    /// scrolling off (the content is clipped), otherwise WinForms auto-scrolls on those axes.
    /// Scrolling is raised with the new vertical position whenever the content scrolls.
    /// BorderStyle other than None draws the plain BorderColor frame.
    /// </summary>
    public class GScrollableControl : GControl
    {
        GScrollBars scrollBars = GScrollBars.None;
        BorderStyle borderStyle = BorderStyle.None;

        /// <summary>Raised when the content scrolls (by bar, wheel or ScrollToVerticalPos).</summary>
        public event ScrollEventHandler Scrolling;

        [DefaultValue(GScrollBars.None)]
        public GScrollBars ScrollBars
        {
            get { return scrollBars; }
            set
            {
                scrollBars = value;
                ApplyScrollBars();
            }
        }

        /// <summary>The smallest size of the scrolled content.</summary>
        public new Size AutoScrollMinSize
        {
            get { return base.AutoScrollMinSize; }
            set
            {
                base.AutoScrollMinSize = value;
                ApplyScrollBars();
            }
        }

        void ApplyScrollBars()
        {
            bool h = (scrollBars & GScrollBars.Horizontal) != 0, v = (scrollBars & GScrollBars.Vertical) != 0;
            AutoScroll = h || v;
            if (AutoScroll)
            {
                HorizontalScroll.Enabled = h;
                VerticalScroll.Enabled = v;
                if (!h) HorizontalScroll.Visible = false;
                if (!v) VerticalScroll.Visible = false;
            }
            PerformLayout();
        }

        [DefaultValue(BorderStyle.None)]
        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        protected override bool ShowBorder
        {
            get { return borderStyle != BorderStyle.None; }
        }

        /// <summary>WUL draws scroll bars over the content; here it is kept only.</summary>
        [DefaultValue(false)]
        public bool FloatScrollBar { get; set; }

        public void ScrollToBottom()
        {
            ScrollToVerticalPos(DisplayRectangle.Height - ClientSize.Height);
        }

        /// <summary>Scrolls so that <paramref name="pos"/> (pixels from the top of the content) is at the top.</summary>
        public void ScrollToVerticalPos(int pos)
        {
            if (pos < 0) pos = 0;
            int old = ScrollY;
            AutoScrollPosition = new Point(Padding.Left - DisplayRectangle.X, pos);
            RaiseScrolling(ScrollEventType.ThumbPosition, old);
        }

        /// <summary>
        /// Scrolls vertically until <paramref name="control"/> is in view: by as little as needed,
        /// or with it at the top when <paramref name="toTop"/> is set. Does nothing while not scrolling.
        /// </summary>
        public void ScrollControlIntoView(Control control, bool toTop)
        {
            if (control == null || control.Parent != this || !AutoScroll) return;
            int pos = ScrollY;
            int top = control.Top - DisplayRectangle.Y - control.Margin.Top;
            int bottom = control.Bottom - DisplayRectangle.Y + control.Margin.Bottom;
            int view = ClientSize.Height - Padding.Vertical;
            if (toTop || top < pos)
                ScrollToVerticalPos(top);
            else if (bottom > pos + view)
                ScrollToVerticalPos(bottom - view);
        }

        /// <summary>How far the content is scrolled down (DisplayRectangle is moved by it and less the padding).</summary>
        int ScrollY
        {
            get { return Padding.Top - DisplayRectangle.Y; }
        }

        void RaiseScrolling(ScrollEventType type, int oldValue)
        {
            int now = ScrollY;
            if (now != oldValue || type == ScrollEventType.EndScroll)
                OnScrolling(new ScrollEventArgs(type, oldValue, now, ScrollOrientation.VerticalScroll));
        }

        protected virtual void OnScrolling(ScrollEventArgs e)
        {
            Scrolling?.Invoke(this, e);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            if (se.ScrollOrientation == ScrollOrientation.VerticalScroll)
                OnScrolling(se);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int old = ScrollY;
            base.OnMouseWheel(e);
            RaiseScrolling(ScrollEventType.ThumbPosition, old);
        }
    }
}
