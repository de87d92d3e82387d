using System;
using System.IO;
using PhoneStandIn;
using ZALRELIN.Device.Connection;
using ZALRELIN.Device.Interop;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// The USB connection to an Android phone. Connecting waits while USB debugging is off (the
    /// SetupUsbDebugMode step, until the phone shows its debug interface), then for adb to see the
    /// phone authorised (the EnsureAuthorization step while it asks), then makes sure the
    /// program's helper app is on the phone: a phone without it gets it installed through the
    /// install chain (the OffDaemonService step, then WaitForDaemonRestart). A failed install, or
    /// a phone adb sees offline, fails the connection.
    /// </summary>
    internal class AndroidConnection : USBADBConnection
    {
        /// <summary>
        /// The program's helper app, and its package file beside the program.
        /// </summary>
        internal const string HelperPackageName = "com.galtenex.eraser.helper";
        internal static readonly string HelperPackagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "helper.apk");

        private const int GoogleVendorId = 0x18D1;
        private const int AdbProductId = 0x4EE7;

        public AndroidConnection(string serial, StandInPhone phone)
            : base(new USBDeviceBaseInfo(new DeviceNodeInfo("usb:" + serial, GoogleVendorId, AdbProductId, serial),
                phone == null ? string.Empty : phone.Read("manufacturer"), phone == null ? string.Empty : phone.Model, MobilePlatformID.Android))
        {
            DeviceInfo.OSVersion = new Version(0, 0);
            if (phone != null)
            {
                DeviceInfo.DisplayName = phone.Name;
            }
        }

        /// <summary>
        /// The phone shows its debug interface (USB debugging on) or not.
        /// </summary>
        internal void SetDebugInterface(bool shown)
        {
            DeviceNodeInfo node = DeviceInfo.DeviceNode;
            lock (node.Interfaces)
            {
                if (!shown)
                {
                    node.Interfaces.Clear();
                }
                else if (node.Interfaces.Count == 0)
                {
                    DeviceNodeInfo adb = new DeviceNodeInfo(node.DeviceId + "&adb", node.VID, node.PID, node.SerialNumber);
                    adb.ClassGuid = DeviceClassGuids.AndroidUsbClassId;
                    adb.InterfaceClass = DeviceInfo.ExpectInterfaceClass;
                    adb.InterfaceSubClass = DeviceInfo.ExpectInterfaceSubClass;
                    adb.InterfaceProtocol = DeviceInfo.ExpectInterfaceProtocol;
                    adb.Status = DeviceNodeStatus.Normal;
                    node.Interfaces.Add(adb);
                }
            }
        }

        protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
        {
            if (!DeviceInfo.ContainsExpertInterface() && !base.DoWaitReady(task, WaitReadyState.DebugModeOnly, wndOwner, options))
            {
                return false;
            }
            return base.DoWaitReady(task, expectState, wndOwner, options)
                && (expectState == WaitReadyState.Booted || EnsureHelperApp(task));
        }

        private bool EnsureHelperApp(IAsyncTaskExecution task)
        {
            string psn = DeviceInfo.PSN;
            if (AdbHelper.IsPackageExist(task, psn, HelperPackageName))
            {
                return true;
            }
            task.OnStepChanging(ConnectionStep.OffDaemonService.ToString(), ConnectionStep.OffDaemonService);
            AppInstallTask install = new AppInstallTask(psn, new FileProvider(HelperPackagePath), AndroidAppInstallMedia.Auto, AndroidAppInstallOptions.Overwrite, null, null);
            if (!task.ExecuteTask(install))
            {
                return false;
            }
            task.OnStepChanging(ConnectionStep.WaitForDaemonRestart.ToString(), ConnectionStep.WaitForDaemonRestart);
            return AdbHelper.IsPackageExist(task, psn, HelperPackageName);
        }

        /// <summary>
        /// The phone went away (unplugged, or adb no longer sees it, as when it restarts): the
        /// connection is lost.
        /// </summary>
        internal void Lose()
        {
            CancelConnect();
            OnLosted();
        }
    }
}
