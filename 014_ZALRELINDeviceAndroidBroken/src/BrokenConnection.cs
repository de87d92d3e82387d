using System;
using ZALRELIN.Device.Connection;
using ZALRELIN.InteropService;

namespace ZALRELIN.Device.Android.Broken
{
/// <summary>
/// Represents an object to connect BrokenDevices.
/// </summary>
    internal class BrokenConnection : USBDeviceConnection
    {
/// <summary>
/// Initializes a new instance of the <see cref="BrokenConnection"/> class with the specific usb infomation.
/// </summary>
/// <param name="usbBaseInfo">USB infomation of the specific device</param>
        public BrokenConnection(USBDeviceBaseInfo usbBaseInfo)
            : base(usbBaseInfo)
        {
            base.Status = DeviceConnectionStatus.Connected;
        }
/// <summary>
/// Check if current environment could connect broken device.
/// </summary>
/// <returns>Status of the readiness of current environment.</returns>
        public override DeviceConnectPrepareStatus ConnectPrepareCheck()
        {
            base.Status = DeviceConnectionStatus.Connected;
            // Reports every prerequisite as met, so callers always go through their driver-install
            // branch.
            return DeviceConnectPrepareStatus.All;
        }

        protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
        {
            base.Status = DeviceConnectionStatus.Connected;
            return true;
        }

        public override double ReadTransferRate
        {
            get
            {
                // Fixed estimate of 30 MiB/s, 31,457,280 bytes per second.
                return 30 * 1024 * 1024;
            }
        }

        public override double WriteTransferRate
        {
            get
            {
                return 30 * 1024 * 1024;
            }
        }
    }
}
