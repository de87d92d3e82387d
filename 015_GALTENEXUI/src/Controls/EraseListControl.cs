/*
 * A flow-layout panel for the erase list that keeps its scroll bars hidden until the mouse enters,
 * shows both bars while the mouse is over it, and hides them again when it leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


using WUL.Ctrls;

namespace GALTENEX.UI.Controls
{
    [ToolboxItem(true)]
    public class EraseListControl : GFlowLayoutPanel
    {
        public EraseListControl()
        {
            // Starts at 480x190 with 5-pixel top and bottom padding and no side padding.
            this.Padding = new Padding(0, 5, 0, 5);
            this.Size = new Size(480, 190);

            //for report control flywheel scroll
            this.ScrollBars = GScrollBars.None;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            //for report control flywheel scroll
            this.ScrollBars = GScrollBars.None;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            //for report control flywheel scroll
            this.ScrollBars = GScrollBars.Both;
        }
    }
}
