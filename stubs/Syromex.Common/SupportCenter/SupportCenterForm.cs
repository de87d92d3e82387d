// Replacement for the outside Syromex.Common.SupportCenter.SupportCenterForm: the support-centre window (the program opens its support pages in the browser instead, so this is only the window type it leaves open).
using System.Windows.Forms;

namespace Syromex.Common.SupportCenter
{
    public class SupportCenterForm : Form
    {
        public SupportCenterForm()
        {
            Text = "Support Center";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
