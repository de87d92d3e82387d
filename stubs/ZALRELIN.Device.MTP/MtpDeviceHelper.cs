// Replacement for the outside MTP library's ZALRELIN.Device.MTP.MtpDeviceHelper; the library is absent here: there is no MTP device to open.
namespace ZALRELIN.Device.MTP
{
    public static class MtpDeviceHelper
    {
        /// <summary>
        /// Opens the portable device at wpdId; null when it cannot be opened, which is always so here.
        /// </summary>
        public static MtpDevice CreateDevice(string wpdId, object owner)
        {
            return null;
        }

        /// <summary>
        /// Closes a device CreateDevice opened; nothing was opened here.
        /// </summary>
        public static void CloseMtpDevice(MtpDevice device)
        {
        }
    }
}
