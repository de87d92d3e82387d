// Replacement for the outside WUL.Forms.SkinPaintEventArgs: the paint arguments handed to G controls' skin paint hooks.
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Forms
{
    /// <summary>Paint arguments of a G control: the graphics and the area to paint.</summary>
    public class SkinPaintEventArgs : PaintEventArgs
    {
        public SkinPaintEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
}
