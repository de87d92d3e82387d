// Replacement for the outside MTP library's ZALRELIN.Device.MTP.MtpDevice (a phone opened over Windows Portable Devices); the library is absent here, so no device is ever opened (MtpDeviceHelper.CreateDevice gives null).
namespace ZALRELIN.Device.MTP
{
    public class MtpDevice
    {
        private MtpDevice()
        {
        }

        /// <summary>
        /// True when the lock state could be read into locked. No device answers here: false, locked unchanged.
        /// </summary>
        public bool IsLockScreen(ref bool locked)
        {
            return false;
        }
    }
}
