// Replacement for the outside WUL.Ctrls.GUserControl skinned user control: a GScrollableControl that designer code builds pages and items from.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A composite G control (pages, list items). AutoScaleMode and AutoScaleDimensions are kept as
    /// set by designer code; no scaling is done.
    /// </summary>
    public class GUserControl : GScrollableControl
    {
        public GUserControl()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        [DefaultValue(AutoScaleMode.None)]
        public AutoScaleMode AutoScaleMode { get; set; }

        public SizeF AutoScaleDimensions { get; set; }
    }
}
