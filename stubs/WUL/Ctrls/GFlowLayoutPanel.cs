// Replacement for the outside WUL.Ctrls.GFlowLayoutPanel: a scrollable G container that flows its children left to right in rows.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace WUL.Ctrls
{
    /// <summary>
    /// Places its visible G children in the order they were added, left to right, starting a new
    /// row when the next one does not fit the width; margins and padding are kept.
    /// </summary>
    public class GFlowLayoutPanel : GScrollableControl
    {
        static readonly FlowEngine engine = new FlowEngine();

        public override LayoutEngine LayoutEngine
        {
            get { return engine; }
        }

        class FlowEngine : LayoutEngine
        {
            public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
            {
                GFlowLayoutPanel panel = (GFlowLayoutPanel)container;
                // DisplayRectangle: the client area moved by the scroll offset, less the padding.
                Rectangle area = panel.DisplayRectangle;
                int left = area.X;
                int right = left + panel.ClientSize.Width - panel.Padding.Horizontal;
                int x = left, y = area.Y, rowHeight = 0;
                foreach (GControl c in panel.GControls)
                {
                    if (!c.Visible) continue;
                    Padding m = c.Margin;
                    int w = m.Left + c.Width + m.Right;
                    if (x > left && x + w > right)
                    {
                        x = left;
                        y += rowHeight;
                        rowHeight = 0;
                    }
                    c.Location = new Point(x + m.Left, y + m.Top);
                    x += w;
                    rowHeight = System.Math.Max(rowHeight, m.Top + c.Height + m.Bottom);
                }
                return panel.AutoScroll;
            }
        }
    }
}
