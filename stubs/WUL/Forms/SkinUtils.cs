// Replacement for the outside WUL.Forms.SkinUtils helpers: the screen's pixels per inch, used to scale sizes.
using System;
using System.Drawing;

namespace WUL.Forms
{
    public static class SkinUtils
    {
        static int pixelsPerInch;

        /// <summary>Horizontal dots per inch of the screen (96 when it cannot be read).</summary>
        public static int PixelsPerInch
        {
            get
            {
                if (pixelsPerInch == 0)
                {
                    int dpi = 96;
                    try
                    {
                        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                            if (g.DpiX >= 48) dpi = (int)Math.Round(g.DpiX);
                    }
                    catch (Exception)
                    {
                    }
                    pixelsPerInch = dpi;
                }
                return pixelsPerInch;
            }
        }
    }
}
