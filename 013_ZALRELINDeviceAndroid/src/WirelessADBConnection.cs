/*
 * Represents an Android device reached by ADB over the network, addressed by the serial in
 * DeviceInfo.PSN. Waiting for readiness runs `adb connect` and then hands off to
 * WaitForDeviceTask. Shutdown turns the requested kind into an adb or fastboot reboot command,
 * chosen by the current working mode. Ejecting and stopping TCP listening both run `adb
 * disconnect` and report the loss only when that succeeds.
 */
using System;
using System.Net;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.Android
{
    internal class WirelessADBConnection : WirelessConnection, IAndroidDeviceConnection
    {
        /// <summary>
        /// Retry-auth tasks are registered with this scheduler before the caller executes them.
        /// </summary>
        private readonly IAsyncTaskScheduler AuthScheduler = new SingleAsyncTaskScheduler();
        public WirelessADBConnection(
          DeviceBaseInfo baseInfo)
          : base(baseInfo, DeviceConnectionMode.ADB)
        {
        }
        /// <summary>准备检测</summary>
        public override DeviceConnectPrepareStatus ConnectPrepareCheck()
        {
            // Returns a fixed set of flags without probing anything.
            var ret = DeviceConnectPrepareStatus.PrepareOK
                | DeviceConnectPrepareStatus.StatusOK
                | DeviceConnectPrepareStatus.ADBFileOK
                | DeviceConnectPrepareStatus.FastbootFileOK
                ;
            return ret;
        }
        protected override bool DoWaitReady(
            IAsyncTaskExecution task,
            WaitReadyState expectState,
            IntPtr wndOwner,
            ConnectionOptions options)
        {
            DeviceBaseInfo deviceInfo = DeviceInfo;
            // Recovery and Fastboot fail at once with WorkingModeIncorrect, before any connect
            // attempt.
            switch (deviceInfo.WorkingMode)
            {
                case DeviceWorkingMode.Recovery:
                case DeviceWorkingMode.Fastboot:
                    Status = DeviceConnectionStatus.WorkingModeIncorrect;
                    return false;
            }
            string output;
            // A failed `adb connect` returns false without starting the wait.
            if (!AdbHelper.Execute(task, string.Format("connect {0}", DeviceInfo.PSN), string.Empty, out output))
            {
                return false;
            }
            WaitForDeviceTask waitTask = new WaitForDeviceTask(this, expectState, options);
            return task.ExecuteTask(waitTask);
        }

        protected override bool DoShutdown(IAsyncTaskExecution task, DeviceShutdownKind kind)
        {
            // Reboot maps to "reboot" and Bootloader to "reboot-bootloader". Other kinds keep an
            // empty command, except Recovery in ADB-side modes.
            if (CheckAndRecordRebootNotPreventing(kind))
            {
                string cmdExt = string.Empty;
                switch (kind)
                {
                    case DeviceShutdownKind.Reboot:
                        cmdExt = "reboot";
                        break;
                    case DeviceShutdownKind.Bootloader:
                        cmdExt = "reboot-bootloader";
                        break;
                }
                DeviceWorkingMode workingMode = DeviceInfo.WorkingMode;
                switch (workingMode)
                {
                    case DeviceWorkingMode.Recovery:
                    case DeviceWorkingMode.ADB:
                        if (OnShutdowning(kind))
                        {
                            // "reboot recovery" is only issued from the Recovery or ADB working
                            // modes, not from fastboot modes.
                            if (kind == DeviceShutdownKind.Recovery)
                                cmdExt = "reboot recovery";
                            return task.ExecuteTask(AdbHelper.GetExecuteTask(cmdExt, DeviceInfo.PSN, null, null));
                        }
                        break;
                    case DeviceWorkingMode.FastbootModem:
                    case DeviceWorkingMode.Fastboot:
                        if (OnShutdowning(kind))
                        {
                            // For fastboot modes, an empty result string from
                            // FastbootHelper.Execute counts as success.
                            return (string.IsNullOrEmpty(FastbootHelper.Execute(task, cmdExt, DeviceInfo.PSN)));
                        }
                        break;
                }
            }
            // Reached when the reboot is not allowed, OnShutdowning declines, or the working mode
            // is not listed above.
            return false;
        }

        protected override bool DoRetryAuth(IAsyncTaskExecution task, object userState)
        {
            AsyncTask authTask = AdbHelper.GetRetryAuthTask(DeviceInfo.PSN, null, null);
            AuthScheduler.Add(authTask);
            return task.ExecuteTask(authTask);
        }

        public bool Forward(IAsyncTaskExecution task, ref int localPort, int remotePort)
        {
            return AdbHelper.Forward(task, ref localPort, remotePort, DeviceInfo.PSN);
        }

        public bool UnForward(IAsyncTaskExecution task, int localPort)
        {
            return AdbHelper.UnForward(task, localPort, DeviceInfo.PSN);
        }

        protected override bool DoEject(IAsyncTaskExecution task, EjectDeviceOptions options)
        {
            string output;
            bool ret = AdbHelper.Execute(task, string.Format("disconnect {0}", DeviceInfo.PSN), string.Empty, out output);
            if (ret)
                OnLosted();
            return ret;
        }

        protected override bool DoStartTcpListen(IAsyncTaskExecution task, IPEndPoint host)
        {
            // Always reports failure.
            return false;
        }

        protected override bool DoStopTcpListen(IAsyncTaskExecution task)
        {
            string output;
            // Switching the device back to USB mode is attempted first and its result is ignored;
            // only the disconnect result is returned.
            AdbHelper.Execute(task, "usb", DeviceInfo.PSN, out output);
            bool ret = AdbHelper.Execute(task, string.Format("disconnect {0}", DeviceInfo.PSN), string.Empty, out output);
            if (ret)
                OnLosted();
            return ret;
        }

        #region IAndroidDeviceConnection 成员

        public bool IsSupportADB
        {
            get { return true; }
        }
        public bool IsLocalConnection
        {
            get { return false; }
        }

        #endregion

        public string WiFiAddress
        {
            // Returns DeviceInfo.Id unchanged, so any port in the id is included.
            get { return DeviceInfo.Id; }
        }
    }
}
