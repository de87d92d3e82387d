/*
 * The main eraser window exposes sidebar expand, collapse, enable and disable calls, a listener,
 * and a settable RebootingIOSDevicePsn string.
 */
using System.Windows.Forms;
using GALTENEX.UI.Utils;

namespace GALTENEX.UI.Utils {
    public interface IIOSMainEraser
    {
        void ExpandSiderbar();
        void CollapseSiderbar();
        void DisableSidebar();
        void EnableSiderbar();
        IMainLisener Listener { get; }
        string RebootingIOSDevicePsn { get; set; }
    }
}
