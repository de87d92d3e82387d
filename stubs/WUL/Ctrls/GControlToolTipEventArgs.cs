// Replacement for the outside WUL.Ctrls.GControlToolTipEventArgs and GControlToolTipHandler: the GetToolTip event of G controls.
using System.ComponentModel;

namespace WUL.Ctrls
{
    public delegate void GControlToolTipHandler(object sender, GControlToolTipEventArgs e);

    /// <summary>Raised before a G control shows its tool tip: the handler may cancel it.</summary>
    public class GControlToolTipEventArgs : CancelEventArgs
    {
    }
}
