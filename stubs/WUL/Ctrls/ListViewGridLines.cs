// Replacement for the outside WUL.Ctrls.ListViewGridLines enum: which grid lines a G list view draws between rows/columns.
using System;

namespace WUL.Ctrls
{
    [Flags]
    public enum ListViewGridLines
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = Horizontal | Vertical,
    }
}
