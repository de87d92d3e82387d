// Replacement for the outside Syromex.DrFone.Common.MsgBox.OkMessageForm: a message box with one button that answers OK.
using System.Windows.Forms;

namespace Syromex.DrFone.Common.MsgBox
{
    public class OkMessageForm : MessageForm
    {
        public OkMessageForm(string text, MessageBoxIcon icon, string okText)
            : base(text, icon, true)
        {
            Button ok = AddButton(string.IsNullOrEmpty(okText) ? "OK" : okText, DialogResult.OK);
            CancelButton = ok;
        }
    }
}
