// Replacement for the outside Syromex.DrFone.Common.MsgBox.MsgBox: shows the product's modal message boxes.
using System;
using System.Windows.Forms;
using WUL.Localization;

namespace Syromex.DrFone.Common.MsgBox
{
    /// <summary>
    /// The affirmative button answers DialogResult.OK and the other one or the close box
    /// DialogResult.Cancel; a YesNo box answers DialogResult.Yes or DialogResult.No.
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, MsgBoxType.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Show(IWin32Window owner, string text, MsgBoxType type, MessageBoxIcon icon)
        {
            DialogResult result = Show(owner, Create(text, type, icon));
            if (type == MsgBoxType.YesNo)
            {
                return result == DialogResult.OK ? DialogResult.Yes : DialogResult.No;
            }
            return result;
        }

        /// <summary>
        /// Shows the given box modally over owner on owner's thread, disposes it and returns its
        /// answer.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, Form form)
        {
            Control control = owner as Control;
            if (control != null && control.IsDisposed)
            {
                owner = null;
                control = null;
            }
            if (control != null && control.InvokeRequired)
            {
                return (DialogResult)control.Invoke(new Func<DialogResult>(delegate { return Show(owner, form); }));
            }
            using (form)
            {
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Closes every message box still open; their Show calls return Cancel.
        /// </summary>
        public static void CloseAll()
        {
            MessageForm.CloseAllOpen();
        }

        private static Form Create(string text, MsgBoxType type, MessageBoxIcon icon)
        {
            switch (type)
            {
                case MsgBoxType.OKCancel:
                    return new OKCancelMessageForm(text, icon, ML.GetText("INF_OK", "OK"), ML.GetText("INF_Cancel", "Cancel"), true);
                case MsgBoxType.YesNo:
                case MsgBoxType.btnYesNo:
                    return new OKCancelMessageForm(text, icon, ML.GetText("INF_Yes", "Yes"), ML.GetText("INF_No", "No"), true);
                default:
                    return new OkMessageForm(text, icon, ML.GetText("INF_OK", "OK"));
            }
        }
    }
}
