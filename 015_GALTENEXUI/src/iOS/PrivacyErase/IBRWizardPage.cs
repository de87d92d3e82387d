/*
 * A wizard page that loads its data and reports its checked items and its total count.
 */
using System.Collections;
using WUL.Ctrls;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    internal interface IBRWizardPage
    {
        void LoadData();
        ICollection CheckedList { get; }
        GWizardPage Page { get; }
        int TotalCount { get; }
    }
}
