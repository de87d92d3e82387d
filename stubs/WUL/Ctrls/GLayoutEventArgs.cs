// Replacement for the outside WUL.Ctrls.GLayoutEventArgs and GLayoutEventHandler: the Layout event of G controls.
using System;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    public delegate void GLayoutEventHandler(object sender, GLayoutEventArgs e);

    /// <summary>Arguments of a G control's Layout event: the child and property whose change caused it.</summary>
    public class GLayoutEventArgs : EventArgs
    {
        public GLayoutEventArgs(Control affectedControl, string affectedProperty)
        {
            AffectedControl = affectedControl;
            AffectedProperty = affectedProperty;
        }

        public Control AffectedControl { get; private set; }

        public string AffectedProperty { get; private set; }
    }
}
