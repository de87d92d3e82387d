using System;
using PhoneStandIn;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// The USB connection to an iPhone. Connecting waits for the phone: while it does not trust
    /// this computer the EnsureAuthorization step is raised (the trust page), while it is locked
    /// with a passcode the EnsurePassword step (the passcode page); the phone is asked again every
    /// half second, so the user's tap on the phone lets the connection go on. A phone that refuses
    /// the connection fails it.
    /// </summary>
    public class IOSConnection : USBDeviceConnection
    {
        private const int AppleVendorId = 0x05AC;
        private const int PollMilliseconds = 500;
        private readonly StandInPhone phone;

        public IOSConnection(StandInPhone phone)
            : base(new USBDeviceBaseInfo(new DeviceNodeInfo(phone.Id, AppleVendorId, 0x12A8, phone.Serial), "Apple", phone.Model, MobilePlatformID.iOS))
        {
            this.phone = phone;
            DeviceInfo.DisplayName = phone.Name;
        }

        protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
        {
            ConnectionStep? shown = null;
            DateTime start = DateTime.Now;
            while (task.CanContinue && phone.IsPlugged)
            {
                if (phone.ConnectFails)
                {
                    return false;
                }
                ConnectionStep? waiting = !phone.Trusted ? ConnectionStep.EnsureAuthorization
                    : phone.Locked ? ConnectionStep.EnsurePassword : (ConnectionStep?)null;
                if (waiting == null)
                {
                    return true;
                }
                if (waiting != shown)
                {
                    shown = waiting;
                    Status = waiting == ConnectionStep.EnsureAuthorization ? DeviceConnectionStatus.UnAuthorized : DeviceConnectionStatus.Locked;
                    task.OnStepChanging(waiting.ToString(), waiting.Value);
                }
                if (CheckIsTimeout(DateTime.Now - start, options) || !task.Sleep(PollMilliseconds))
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The phone went away (unplugged, or restarting): the connection is lost.
        /// </summary>
        internal void Lose()
        {
            CancelConnect();
            OnLosted();
        }
    }
}
