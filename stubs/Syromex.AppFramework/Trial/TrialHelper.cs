// Stand-in for the outside WAF.Trial.TrialHelper (namespace renamed: a global "WAF" namespace would hide the WAF class): shows the trial window in front of a feature that needs a licence.
using System;
using System.Windows.Forms;

namespace Syromex.AppFramework.Trial
{
    public static class TrialHelper
    {
        /// <summary>
        /// Shows the trial window of product pid modally. Buy Now raises buyClick, Sign In raises
        /// registerClick (or opens WAF's sign-in window when none is given), Continue Trial raises
        /// tryClick; closed is raised when the window closes.
        /// </summary>
        public static void ShowTrialForm(IWin32Window owner, int pid, EventHandler buyClick, EventHandler registerClick = null, EventHandler tryClick = null, EventHandler closed = null)
        {
            using (TrialForm form = new TrialForm(pid, buyClick, registerClick, tryClick))
            {
                form.ShowDialog(owner);
                if (closed != null)
                {
                    closed(form, EventArgs.Empty);
                }
            }
        }
    }
}
