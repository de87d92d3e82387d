/*
 * A checkable list entry for one private category. It reports its selection state, its checked and
 * total counts, the checked items and check state, and the wizard page tied to it.
 */
using System.Collections;
using System.Windows.Forms;
using ZALRELIN.Device;
using GALTENEX.UI.Utils;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    internal interface IBRKindListItem
    {
        bool Selected { get; set; }
        int CheckedCount { get; }
        
        ICollection CheckedList { get; }
        PrivateCategory Category { get; }
        bool Checked { get; }
        /// <summary>
        /// This property and CheckedByParent are setter-only, so a state is pushed in here and read
        /// back through Checked or CheckState.
        /// </summary>
        bool CheckedByChild { set; }
        bool CheckedByParent { set; }
        int TotalCount { get; }
        CheckState CheckState { get; }
        GWizardPage AssociatedPage { get; }
    }
}
