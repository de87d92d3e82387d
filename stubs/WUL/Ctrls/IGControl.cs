// Replacement for the outside WUL.Ctrls.IGControl / IGControlContainer interfaces: a G control, and anything that holds G controls.
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>A G control.</summary>
    public interface IGControl
    {
    }

    /// <summary>A control or form that holds G controls.</summary>
    public interface IGControlContainer
    {
        GControlCollection GControls { get; }
        Control Parent { get; }
    }
}
