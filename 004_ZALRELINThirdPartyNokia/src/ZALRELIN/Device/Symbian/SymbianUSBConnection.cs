/*
 * Connects to a Symbian device over USB through the PCSuitSDK wrapper. ConnectPrepareCheck builds
 * a flags value from the device's interface driver state and from whether ConnAPI.dll sits under
 * the SDK path. DriverInitialize and DoWaitReady both create and initialize the SDK through
 * InitPCSuitSDK before it is used. Waiting for readiness runs a nested task that first checks
 * whether the device is present and otherwise waits until an arrival notification with a matching
 * serial number completes it. Disconnecting goes through the SDK before the base class.
 */
using System;
using System.IO;
using System.Diagnostics;
using ZALRELIN.ExceptionHandling;
using ZALRELIN.Utilities;
using ZALRELIN.Device.Market;
using ZALRELIN.Device.Connection;
using ZALRELIN.Tasks;
using ZALRELIN.ExceptionUtilities;

namespace ZALRELIN.Device.Symbian
{
    /// <summary>
    /// 为“塞班”系统研究的「USB连接类」。
    /// </summary>
    class SymbianUSBConnection : USBDeviceConnection
    {
        private PCSuitSDK sdk;

        public SymbianUSBConnection(USBDeviceBaseInfo baseInfo)
            : base(baseInfo)
        {
        }

        public override DeviceConnectPrepareStatus ConnectPrepareCheck()
        {
            // Outside app mode no checks are made and connecting is reported as enabled straight
            // away.
            if (this.Mode != DeviceConnectionMode.AppMode)
                return DeviceConnectPrepareStatus.ConnectEnabled;

            // Flags are combined with |=, so the result can hold several values at once, for
            // example DriverFound | ConnAPIInstalled.
            DeviceConnectPrepareStatus ret = 0;

            IDeviceNodeInfo iface = this.DeviceInfo.FindExpectInterface();
            if (iface != null)
            {
                ret |= DeviceConnectPrepareStatus.DriverFound;

                // DriverInstalled is added only when both the device node and its expected
                // interface report NotStarted.
                if (this.DeviceInfo.DeviceNode.Status == DeviceNodeStatus.NotStarted &&
                    iface.Status == DeviceNodeStatus.NotStarted)
                {
                    ret |= DeviceConnectPrepareStatus.DriverInstalled;
                }
            }
            else if (this.DeviceInfo.ContainsExpertInterface())
            {
                // When no expected interface is returned but the device still contains one, only
                // DriverFound is set.
                ret |= DeviceConnectPrepareStatus.DriverFound;
            }

            string dllDir = PCSuitSDK.SDKPath;
            if (!String.IsNullOrEmpty(dllDir))
            {
                if (File.Exists(Path.Combine(PCSuitSDK.SDKPath, "ConnAPI.dll")))
                {
                    ret |= DeviceConnectPrepareStatus.ConnAPIInstalled;
                }
            }
            else
            {
                // With an empty or null SDK path, DriverFound is set and ConnAPI.dll is not looked
                // for.
                ret |= DeviceConnectPrepareStatus.DriverFound;
            }
            return ret;
        }

        public override bool DriverInitialize(IAsyncTaskExecution parentTask, bool installSuccess)
        {
            // The SDK initialization result is ignored here, so its failure does not stop base
            // driver initialization.
            this.InitPCSuitSDK();
            return base.DriverInitialize(parentTask, installSuccess);
        }

        internal bool InitPCSuitSDK()
        {
            // Init runs again when the instance exists but the static flag says the SDK is not
            // initialized. Exceptions are only traced, and the return value reports whether both
            // the instance and the initialization succeeded.
            if (sdk == null || !PCSuitSDK.IsInitialized)
            {
                try
                {
                    if (sdk == null)
                        sdk = new PCSuitSDK();
                    PCSuitSDK.Init();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Init PCSuitSDK Error: " + ex.Message);
                }
            }
            return sdk != null && PCSuitSDK.IsInitialized;
        }

        public bool FixPSN(string deviceId, ref string psn)
        {
            return sdk.FixPSN(deviceId, ref psn);
        }

        protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
        {
            // Driver installation must finish and the SDK must be initialized before the wait task
            // uses it.
            this.WaitDriverInstallDone(task, -1);
            this.InitPCSuitSDK();
            
            string psn = this.DeviceInfo.PSN;
            {
                // The command and upload states share one online wait. File service and any other
                // state return false.
                switch (expectState)
                {
                    case WaitReadyState.ReadyToCommand:
                    case WaitReadyState.ReadyToUploadSoft:
                    case WaitReadyState.ReadyToUploadFirmware:
                        WaitOnlineTask waitReadyTask = new WaitOnlineTask(sdk, this.DeviceInfo.Id, this.DeviceInfo.PSN, null, null);
                        return task.ExecuteTask(waitReadyTask);

                    case WaitReadyState.ReadyOfFileSerivce:
                    default:
                        // This mode not support on this platform
                        return false;
                }
            }
        }

        protected override bool DoDisConnect(IAsyncTaskExecution task, object userState)
        {
            // The && short-circuits, so if the SDK disconnect fails the base disconnect is not
            // called.
            return sdk.DisConnect() && base.DoDisConnect(task, userState);
        }

        internal PCSuitSDK SDK
        {
            get { return this.sdk; }
        }

                
        private class WaitOnlineTask : AsyncTask
        {
            private PCSuitSDK sdk;
            private string deviceId;
            private string psn;

            public WaitOnlineTask(PCSuitSDK sdk, string deviceId, string psn, SyncCompletedHandler completed, object userState)
                : base(completed, userState)
            {
                this.sdk = sdk;
                this.deviceId = deviceId;
                this.psn = psn;

                // The handler is attached in the constructor, so a notification can complete the
                // task even before OnWork runs.
                PCSuitSDK.DeviceNotify += new DeviceNotifyEventHandler(this.OnDeviceNotify);
            }

            private void OnDeviceNotify(object sender, DeviceNotifyEventArgs e)
            {
                // Serial numbers are compared case-insensitively against psn, which
                // CheckDeviceExists may have replaced through its ref parameter.
                if (e.Arrival && String.Equals(e.DeviceSerialNumber, psn, StringComparison.OrdinalIgnoreCase))
                {
                    this.FireCompleted(true);
                }
            }

            protected override bool OnWork(object workUserState)
            {
                // If the device already exists the task finishes at once. Otherwise WaitDone
                // blocks until OnDeviceNotify fires completion.
                if (sdk.CheckDeviceExists(deviceId, ref psn))
                {
                    return true;
                }
                else
                {
                    return this.WaitDone();
                }
            }
        }
    }
}
