// Part of the replacement for the outside WUL.Ctrls text controls: plain text measuring and drawing shared by GLabel, GButton, GCheckBox ...
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace WUL.Ctrls
{
    /// <summary>Where a label shortens text that does not fit.</summary>
    public enum EllipsisPosition
    {
        End = 0,
        Middle = 1,
        Path = 2,
        Word = 3,
    }

    /// <summary>Measures and draws text with GDI+ so both agree.</summary>
    internal static class GTextHelper
    {
        static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        static readonly Graphics measureGraphics = Graphics.FromImage(measureBitmap);
        const string Ellipsis = "...";

        public static StringFormat MakeFormat(ContentAlignment align, bool wordWrap, bool ellipsis, EllipsisPosition position)
        {
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            format.FormatFlags &= ~StringFormatFlags.LineLimit;
            if (!wordWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            format.HotkeyPrefix = HotkeyPrefix.None;
            format.Alignment = Horizontal(align);
            format.LineAlignment = Vertical(align);
            if (!ellipsis)
                format.Trimming = StringTrimming.None;
            else if (position == EllipsisPosition.Path)
                format.Trimming = StringTrimming.EllipsisPath;
            else if (position == EllipsisPosition.Word)
                format.Trimming = StringTrimming.EllipsisWord;
            else
                format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        public static StringAlignment Horizontal(ContentAlignment align)
        {
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                return StringAlignment.Center;
            if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                return StringAlignment.Far;
            return StringAlignment.Near;
        }

        public static StringAlignment Vertical(ContentAlignment align)
        {
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                return StringAlignment.Center;
            if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                return StringAlignment.Far;
            return StringAlignment.Near;
        }

        /// <summary>Size of <paramref name="text"/>; maxWidth &lt;= 0 means one unbounded line per line break.</summary>
        public static Size Measure(string text, Font font, int maxWidth, bool wordWrap)
        {
            if (font == null)
                return Size.Empty;
            bool empty = string.IsNullOrEmpty(text);
            using (StringFormat format = MakeFormat(ContentAlignment.TopLeft, wordWrap && maxWidth > 0, false, EllipsisPosition.End))
            {
                SizeF size;
                lock (measureGraphics)
                {
                    size = maxWidth > 0 && wordWrap
                        ? measureGraphics.MeasureString(empty ? " " : text, font, maxWidth, format)
                        : measureGraphics.MeasureString(empty ? " " : text, font, new PointF(0, 0), format);
                }
                int width = empty ? 0 : (int)Math.Ceiling(size.Width) + 1;
                return new Size(width, Math.Max((int)Math.Ceiling(size.Height), font.Height));
            }
        }

        /// <summary>True when the text needs more room than <paramref name="bounds"/>.</summary>
        public static bool DoesNotFit(string text, Font font, Rectangle bounds, bool wordWrap)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            Size size = Measure(text, font, wordWrap ? bounds.Width : 0, wordWrap);
            return size.Width > bounds.Width + 1 || size.Height > bounds.Height + 1;
        }

        /// <summary>One line of text shortened in the middle ("abc...xyz") to fit <paramref name="width"/>.</summary>
        public static string ShortenMiddle(string text, Font font, int width)
        {
            if (string.IsNullOrEmpty(text) || Measure(text, font, 0, false).Width <= width)
                return text;
            int keep = text.Length - 1;
            while (keep > 0)
            {
                int head = (keep + 1) / 2;
                string candidate = text.Substring(0, head) + Ellipsis + text.Substring(text.Length - (keep - head));
                if (Measure(candidate, font, 0, false).Width <= width)
                    return candidate;
                keep--;
            }
            return Ellipsis;
        }

        /// <summary>Applies an opacity (0..1) to a colour.</summary>
        public static Color Fade(Color color, double opacity)
        {
            if (opacity >= 1)
                return color;
            int alpha = (int)Math.Round(color.A * Math.Max(0, opacity));
            return Color.FromArgb(alpha, color);
        }

        public static void Draw(Graphics g, string text, Font font, Color color, Rectangle bounds, StringFormat format)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0 || color.A == 0)
                return;
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, bounds, format);
            if (font.Underline && IsMono)
                DrawUnderline(g, text, font, color, bounds, format);
        }

        static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>libgdiplus does not underline in DrawString: draw a line under each text line.</summary>
        static void DrawUnderline(Graphics g, string text, Font font, Color color, Rectangle bounds, StringFormat format)
        {
            try
            {
                using (StringFormat ranges = (StringFormat)format.Clone())
                {
                    ranges.SetMeasurableCharacterRanges(new[] { new CharacterRange(0, text.Length) });
                    Region[] regions = g.MeasureCharacterRanges(text, font, bounds, ranges);
                    using (Pen pen = new Pen(color))
                    using (Matrix identity = new Matrix())
                    {
                        foreach (Region region in regions)
                        {
                            foreach (RectangleF line in region.GetRegionScans(identity))
                            {
                                float y = Math.Min(line.Bottom - 1, bounds.Bottom - 1);
                                g.DrawLine(pen, line.Left, y, line.Right, y);
                            }
                            region.Dispose();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // No underline rather than no text.
            }
        }
    }
}
