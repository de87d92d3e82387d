// Replacement for the outside WUL.Ctrls.GLayoutEventArgs and GLayoutEventHandler: the Layout event of G controls.
using System;

namespace WUL.Ctrls
{
    public delegate void GLayoutEventHandler(object sender, GLayoutEventArgs e);

    /// <summary>Arguments of a G control's Layout event (the tree's handlers read none).</summary>
    public class GLayoutEventArgs : EventArgs
    {
    }
}
