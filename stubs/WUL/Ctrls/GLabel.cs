// Replacement for the outside WUL.Ctrls.GLabel skinned label: plain text drawn with GDI+, auto size, ellipsis and opacity.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A text label. AutoSize sizes it to its text (wrapping at MaximumSize.Width when WordWrap);
    /// with AutoHeight too the width stays and only the height follows the wrapped text.
    /// </summary>
    public class GLabel : GControl
    {
        static readonly ToolTip ellipsisToolTip = new ToolTip();

        bool autoSize;
        bool autoHeight;
        bool autoEllipsis;
        bool wordWrap = true;
        bool adjusting;
        bool showingEllipsisTip;
        ContentAlignment textAlign = ContentAlignment.TopLeft;
        EllipsisPosition ellipsisPosition = EllipsisPosition.End;
        double opacity = 1;

        public GLabel()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            AutoToolTip = true;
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

        /// <summary>With AutoSize: keep the width and fit the height to the wrapped text.</summary>
        [DefaultValue(false)]
        public bool AutoHeight
        {
            get { return autoHeight; }
            set
            {
                if (autoHeight == value) return;
                autoHeight = value;
                AdjustAutoSize();
            }
        }

        /// <summary>Shorten text that does not fit with "...".</summary>
        [DefaultValue(false)]
        public bool AutoEllipsis
        {
            get { return autoEllipsis; }
            set { autoEllipsis = value; Invalidate(); }
        }

        [DefaultValue(EllipsisPosition.End)]
        public EllipsisPosition EllipsisPosition
        {
            get { return ellipsisPosition; }
            set { ellipsisPosition = value; Invalidate(); }
        }

        /// <summary>Show the whole text as a tool tip when it is shortened.</summary>
        [DefaultValue(true)]
        public bool AutoToolTip { get; set; }

        [DefaultValue(true)]
        public bool WordWrap
        {
            get { return wordWrap; }
            set
            {
                if (wordWrap == value) return;
                wordWrap = value;
                AdjustAutoSize();
                Invalidate();
            }
        }

        [DefaultValue(ContentAlignment.TopLeft)]
        public virtual ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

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

        /// <summary>Kept for callers; docking leaves the margin to the layout.</summary>
        [DefaultValue(false)]
        public bool DockWithMargin { get; set; }

        [DefaultValue(false)]
        public bool UseCompatibleTextRendering { get; set; }

        /// <summary>The area the text is drawn in.</summary>
        protected Rectangle TextBounds
        {
            get
            {
                Rectangle r = ClientRectangle;
                Padding p = Padding;
                return new Rectangle(r.X + p.Left, r.Y + p.Top, r.Width - p.Horizontal, r.Height - p.Vertical);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Padding p = Padding;
            if (autoHeight)
            {
                Size text = GTextHelper.Measure(DrawnText, Font, Math.Max(1, Width - p.Horizontal), wordWrap);
                return new Size(Width, text.Height + p.Vertical);
            }
            int maxWidth = MaximumSize.Width > 0 ? MaximumSize.Width - p.Horizontal : 0;
            Size size = GTextHelper.Measure(DrawnText, Font, maxWidth, wordWrap && maxWidth > 0);
            return new Size(size.Width + p.Horizontal, size.Height + p.Vertical);
        }

        /// <summary>Fits the size to the text when AutoSize is on.</summary>
        protected void AdjustAutoSize()
        {
            if (!autoSize || adjusting || Dock == DockStyle.Fill)
                return;
            adjusting = true;
            try
            {
                Size size = Constrain(GetPreferredSize(Size.Empty));
                if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                    size.Width = Width;
                else if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                    size.Height = Height;
                if (size != Size)
                    Size = size;
            }
            finally
            {
                adjusting = false;
            }
        }

        Size Constrain(Size size)
        {
            Size min = MinimumSize, max = MaximumSize;
            if (max.Width > 0) size.Width = Math.Min(size.Width, max.Width);
            if (max.Height > 0) size.Height = Math.Min(size.Height, max.Height);
            size.Width = Math.Max(size.Width, min.Width);
            size.Height = Math.Max(size.Height, min.Height);
            return size;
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
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (autoHeight)
                AdjustAutoSize();
            base.OnSizeChanged(e);
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            AdjustAutoSize();
        }

        /// <summary>The colour the text is drawn in (before opacity).</summary>
        protected virtual Color GetTextColor()
        {
            return Enabled ? ForeColor : SystemColors.GrayText;
        }

        /// <summary>The text as it is drawn.</summary>
        protected virtual string DrawnText
        {
            get { return Text; }
        }

        /// <summary>The font the text is drawn in.</summary>
        protected virtual Font GetTextFont()
        {
            return Font;
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = TextBounds;
            string text = DrawnText;
            if (autoEllipsis && ellipsisPosition == EllipsisPosition.Middle && !wordWrap)
                text = GTextHelper.ShortenMiddle(text, GetTextFont(), bounds.Width);
            using (StringFormat format = GTextHelper.MakeFormat(textAlign, wordWrap, autoEllipsis, ellipsisPosition))
                GTextHelper.Draw(e.Graphics, text, GetTextFont(), GTextHelper.Fade(GetTextColor(), opacity), bounds, format);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!AutoToolTip || !autoEllipsis || !string.IsNullOrEmpty(ToolTip)
                || !GTextHelper.DoesNotFit(DrawnText, Font, TextBounds, wordWrap))
                return;
            GControlToolTipEventArgs args = new GControlToolTipEventArgs();
            OnGetToolTip(args);
            if (args.Cancel)
                return;
            ellipsisToolTip.SetToolTip(this, DrawnText);
            showingEllipsisTip = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HideEllipsisTip();
        }

        void HideEllipsisTip()
        {
            if (!showingEllipsisTip) return;
            showingEllipsisTip = false;
            ellipsisToolTip.SetToolTip(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                HideEllipsisTip();
            base.Dispose(disposing);
        }
    }
}
