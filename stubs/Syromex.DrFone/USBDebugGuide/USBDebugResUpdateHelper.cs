// Stand-in for the outside Syromex.DrFone.USBDebugGuide.USBDebugResUpdateHelper: there is no update service for the USB-debugging guide pictures, so the shipped ones stay.
using System.Diagnostics;

namespace Syromex.DrFone.USBDebugGuide
{
    public static class USBDebugResUpdateHelper
    {
        /// <summary>
        /// Looks for newer guide resources; with no update service there never are any.
        /// </summary>
        public static void Check()
        {
            Trace.WriteLine("<USBDebugGuide> no resource update service; shipped guide kept");
        }
    }
}
