// Replacement for the outside Syromex.DrFone.Common.MsgBox.OKCancelMessageForm: a message box whose first button answers OK and second answers Cancel.
using System.Windows.Forms;

namespace Syromex.DrFone.Common.MsgBox
{
    public class OKCancelMessageForm : MessageForm
    {
        /// <param name="cancelText">Empty leaves out the Cancel button; the close box then
        /// answers Cancel.</param>
        public OKCancelMessageForm(string text, MessageBoxIcon icon, string okText, string cancelText, bool showCloseBox)
            : base(text, icon, showCloseBox || string.IsNullOrEmpty(cancelText))
        {
            AddButton(string.IsNullOrEmpty(okText) ? "OK" : okText, DialogResult.OK);
            Button cancel = AddButton(cancelText, DialogResult.Cancel);
            if (cancel != null)
            {
                CancelButton = cancel;
            }
        }
    }
}
