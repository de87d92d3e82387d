// Replacement for the outside WUL.Forms.SkinForm skinned window: a plain WinForms Form keeping the skin settings callers set.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace WUL.Forms
{
    /// <summary>
    /// A window that WUL would draw with a skin. Here it keeps its plain frame: skin name, title-bar
    /// and transition settings are stored only. DoMouseDrag moves the window with the left mouse button.
    /// </summary>
    public class SkinForm : Form
    {
        static readonly WindowTransition defaultTransition = new WindowTransition();

        Point? dragCursor;
        Point dragLocation;

        /// <summary>Opening/closing animation of new windows (not animated here).</summary>
        public static WindowTransition DefaultTransition
        {
            get { return defaultTransition; }
        }

        public static TextRenderingHint DefaultTextRenderingHint { get; set; }

        [DefaultValue(null)]
        public string SkinName { get; set; }

        [DefaultValue(true)]
        public bool SkinEnabled { get; set; } = true;

        [DefaultValue(false)]
        public bool FullSkin { get; set; }

        /// <summary>Shows the window's close box; without it the window has no title-bar buttons.</summary>
        [DefaultValue(true)]
        public bool CloseBox
        {
            get { return ControlBox; }
            set { ControlBox = value; }
        }

        /// <summary>Hides the skin's own title bar; the plain window frame stays.</summary>
        [DefaultValue(false)]
        public bool HideTitleBar { get; set; }

        /// <summary>Call from a MouseMove handler: drags the window while the left button is down.</summary>
        protected void DoMouseDrag()
        {
            if ((Control.MouseButtons & MouseButtons.Left) == 0)
            {
                dragCursor = null;
                return;
            }
            Point cursor = Cursor.Position;
            if (dragCursor == null)
            {
                dragCursor = cursor;
                dragLocation = Location;
                return;
            }
            Location = new Point(dragLocation.X + cursor.X - dragCursor.Value.X, dragLocation.Y + cursor.Y - dragCursor.Value.Y);
        }
    }
}
