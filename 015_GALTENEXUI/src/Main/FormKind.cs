/*
 * Names five form kinds: recovery, eraser, backup/restore, root and unlock.
 */
using System.Windows.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.Main
{
    public enum FormKind
    {
        Recovery, Eraser, BackupRestore, Root, Unlock
    }

}
