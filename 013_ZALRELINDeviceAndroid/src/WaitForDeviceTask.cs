/*
 * Waits until ADB reports a device as usable, or only booted when expectState is Booted, and keeps
 * the connection's status and user prompts in step along the way. On success it loads model,
 * manufacturer, OS version and brand into the device info. OnWork subscribes to DeviceInfo.Changed
 * for the run, so a new PSN is pushed into the running status-window task. DoWait loops on a state
 * query and, unless the state is already Device, runs a status-window task through WaitForDevice.
 * OnADBStatus reads that task's output lines and completes it early. waitDeviceTask, lastState and
 * stateWatch are shared between these paths.
 */
using System;
using System.Diagnostics;
using ZALRELIN.Common;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.Android
{
    class WaitForDeviceTask : AsyncTask
    {
        private DeviceConnection connection;
        private WaitReadyState expectState;
        private ConnectionOptions options;
        /// <summary>
        /// Set by WaitForDevice for the duration of one wait and read by OnDeviceInfoChanged and
        /// OnADBStatus.
        /// </summary>
        private IAsyncReadLineTask waitDeviceTask;
        /// <summary>
        /// lastState and stateWatch measure how long the status window has kept reporting the same
        /// state text, for the 20-second stall check.
        /// </summary>
        private string lastState;
        private Stopwatch stateWatch;
        public WaitForDeviceTask(DeviceConnection connection
            , WaitReadyState expectState, ConnectionOptions options)
        {
            this.connection = connection;
            this.expectState = expectState;
            this.options = options;
            // Resetting to None means the later WifiOpenning and RetryAuth checks start out false
            // for this run.
            this.connection.TipStatus = DeviceConnectionTipStatus.None;
        }

        private void OnDeviceInfoChanged(object sender, EventArgs e)
        {
            // Null when no wait is running, or when the running task does not implement
            // IADBTransportTask; in either case the PSN change is ignored.
            IADBTransportTask deviceLinkTask = waitDeviceTask as IADBTransportTask;
            if (deviceLinkTask != null)
            {
                string psn = connection.DeviceInfo.PSN;
                if (!string.IsNullOrEmpty(psn))
                {
                    deviceLinkTask.DeviceSn = psn;
                }
            }
        }
        protected override bool OnWork(object workUserState)
        {
            DeviceBaseInfo deviceInfo = connection.DeviceInfo;
            // Unsubscribed in finally so the handler does not outlive this run even if DoWait
            // throws.
            deviceInfo.Changed += OnDeviceInfoChanged;
            try
            {
                return DoWait(deviceInfo);
            }
            finally
            {
                deviceInfo.Changed -= OnDeviceInfoChanged;
            }
        }
        private bool DoWait(DeviceBaseInfo deviceInfo)
        {
            bool ret = false;
            bool fixOfflineExecuted = false;
            // The loop ends on cancellation, on success, or once the connection's timeout,
            // measured against WorkingTime, has passed.
            while (CanContinue && !ret && !connection.CheckIsTimeout(this.WorkingTime, options))
            {
                AndroidDeviceStatus adbState = AdbHelper.GetDeviceState(this, deviceInfo.PSN);
                // For Booted, any state other than Unknown or None counts as success, and the
                // device info is not loaded.
                if (expectState == WaitReadyState.Booted)
                {
                    ret = adbState != AndroidDeviceStatus.Unknown && adbState != AndroidDeviceStatus.None;
                    if (ret)
                    {
                        break;
                    }
                }
                USBDeviceConnection usbConnection;
                USBADBConnection usbConnection2;
                switch (adbState)
                {
                    // Download marks the mode as incorrect but still falls through to the wait
                    // below, whereas Fastboot and Recovery return false at once.
                    case AndroidDeviceStatus.Download:
                        deviceInfo.WorkingMode = DeviceWorkingMode.Download;
                        connection.Status = DeviceConnectionStatus.WorkingModeIncorrect;
                        break;
                    case AndroidDeviceStatus.Fastboot:
                        deviceInfo.WorkingMode = DeviceWorkingMode.Fastboot;
                        connection.Status = DeviceConnectionStatus.WorkingModeIncorrect;
                        return false;
                    case AndroidDeviceStatus.Recovery:
                        deviceInfo.WorkingMode = DeviceWorkingMode.Recovery;
                        connection.Status = DeviceConnectionStatus.WorkingModeIncorrect;
                        return false;
                    case AndroidDeviceStatus.Offline:
                        usbConnection = connection as USBDeviceConnection;
                        if (usbConnection != null)
                        {
                            // The fix-offline task is tried once per DoWait, and only if the
                            // prepare check has every AllPassed bit. If it succeeds, the loop
                            // restarts with a fresh state query.
                            if ((usbConnection.ConnectPrepareCheck() & DeviceConnectPrepareStatus.AllPassed) == DeviceConnectPrepareStatus.AllPassed&&!fixOfflineExecuted)
                            {
                                fixOfflineExecuted = true;
                                if (this.ExecuteTask(usbConnection.GetFixOfflineTask(true)))
                                {
                                    continue;
                                }
                            }

                            // While Wi-Fi is being opened, no replug prompt is raised, but the
                            // wait still ends with false. Non-USB connections skip this block and
                            // go on to wait.
                            if (connection.TipStatus != DeviceConnectionTipStatus.WifiOpenning)
                            {
                                usbConnection.Status = DeviceConnectionStatus.NeedReplug;
                                OnStepChanging("NeedReplug", TaskStep.UnLock);
                            }
                            return false;
                        }
                        break;
                    case AndroidDeviceStatus.Auth:
                        {
                            // Auth does not end the loop. The prompt is skipped while an auth
                            // retry is already flagged, and the wait below continues.
                            connection.Status = DeviceConnectionStatus.NeedAuth;
                            if (connection.TipStatus != DeviceConnectionTipStatus.RetryAuth)
                            {
                                OnStepChanging("NeedAuth", TaskStep.Authenticate);
                            }
                        }
                        break;
                }
                // Short-circuit: a Device state skips WaitForDevice; otherwise ret takes
                // WaitForDevice's result.
                if ((adbState == AndroidDeviceStatus.Device || (ret = WaitForDevice(this, deviceInfo, adbState))))
                {
                    ret = true;
                    connection.Status = DeviceConnectionStatus.Ready;
                    OnStepChanging("Ready", TaskStep.Ready);
                    // Device details are loaded only after Ready is reported.
                    this.LoadInfo();
                }
                else
                {
                    // After a failed wait, the status sets the pause before the next pass: 500 ms
                    // for NeedAuth, or a PSN fix on USB ADB connections followed by 3000 ms for
                    // Installing, NeedInitialize and Unauthorized.
                    switch (connection.Status)
                    {
                        case DeviceConnectionStatus.NeedAuth:
                            adbState = AndroidDeviceStatus.Auth;
                            Sleep(500);
                            break;
                        case DeviceConnectionStatus.WorkingModeIncorrect:
                            adbState = AndroidDeviceStatus.Recovery;
                            break;
                        case DeviceConnectionStatus.Installing:
                        case DeviceConnectionStatus.NeedInitialize:
                        case DeviceConnectionStatus.Unauthorized:
                            usbConnection2 = connection as USBADBConnection;
                            if (usbConnection2 != null)
                            {
                                usbConnection2.FixPSN(this);
                            }
                            adbState = AdbHelper.GetDeviceState(this, deviceInfo.PSN);
                            Sleep(3000);
                            break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns false without waiting when the PSN is empty. Otherwise it picks a fastboot or
        /// ADB status-window task by WorkingMode and runs it as a child of the given task.
        /// </summary>
        private bool WaitForDevice(IAsyncTaskExecution task, DeviceBaseInfo deviceInfo, AndroidDeviceStatus adbState)
        {
            bool ret = false;
            string psn = deviceInfo.PSN;
            if (!string.IsNullOrEmpty(psn))
            {
                bool started = false;
                waitDeviceTask = null;
                try
                {
                    if (deviceInfo.WorkingMode == DeviceWorkingMode.Fastboot)
                    {
                        waitDeviceTask = FastbootHelper.GetStatusWindowTask(task, psn, null, null);
                    }
                    else
                    {
                        waitDeviceTask = (IAsyncReadLineTask)AdbHelper.GetStatusWindowTask(task, psn, null, null);
                    }
                    // started is set only once a task object exists, so the finally block acts on
                    // a task that was actually built.
                    started = true;
                    waitDeviceTask.NewOutputLine += OnADBStatus;
                    // Restarting the stopwatch gives each wait its own stall timing.
                    stateWatch = Stopwatch.StartNew();
                    ret = task.ExecuteTask(waitDeviceTask);
                }
                finally
                {
                    if (started && waitDeviceTask != null)
                    {
                        // Detaching and force-closing the process stops OnADBStatus from seeing
                        // lines after this wait ends.
                        waitDeviceTask.NewOutputLine -= OnADBStatus;
                        AsyncProcessTask procTask = waitDeviceTask as AsyncProcessTask;
                        if (procTask != null)
                        {
                            procTask.CloseProcess(true);
                        }
                    }
                }
            }
            return ret;
        }

        private void OnADBStatus(object sender, AsyncTaskReadLineEventArgs e)
        {
            Loger.WriteLine(string.Format("OnADBStatus {0}", e.Result), LogLevel.Verbose);
            string result = e.Result;
            // Only lines starting with "State:", in any case, are parsed; every line still reaches
            // the timeout check at the end.
            if (!string.IsNullOrEmpty(result) && result.StartsWith("State:", StringComparison.OrdinalIgnoreCase))
            {
                DeviceBaseInfo deviceInfo = connection.DeviceInfo;
                string txtState = result.Substring("State:".Length).Trim();
                AndroidDeviceStatus state = AdbHelper.GetDeviceState(txtState);
                // Example: "offline" reported again after more than 20 s restarts the timer. For
                // Unknown or Offline on a USB ADB connection, FixPSN is then tried; if it
                // succeeds, lastState is cleared and this line is otherwise ignored.
                if (txtState != lastState)
                {
                    lastState = txtState;
                    stateWatch = Stopwatch.StartNew();
                }
                else if (stateWatch.Elapsed.TotalSeconds > 20)
                {
                    lastState = txtState;
                    stateWatch = Stopwatch.StartNew();
                    if (state == AndroidDeviceStatus.Unknown || state == AndroidDeviceStatus.Offline)
                    {
                        USBADBConnection usbAdbConnection = connection as USBADBConnection;
                        if (usbAdbConnection != null)
                        {
                            if (usbAdbConnection.FixPSN(waitDeviceTask as IAsyncTaskExecution))
                            {
                                lastState = string.Empty;
                                return;
                            }
                        }
                    }
                }
                switch (state)
                {
                    case AndroidDeviceStatus.None:
                        break;
                    case AndroidDeviceStatus.Unknown:
                        break;
                    case AndroidDeviceStatus.Device:
                        // Completing the status-window task with true ends the child wait that
                        // WaitForDevice started.
                        e.Task.FireCompleted(true);
                        break;
                    case AndroidDeviceStatus.Fastboot:
                        // With Booted expected, fastboot ends the wait as a failure; otherwise the
                        // mode is recorded and the window keeps running.
                        if (expectState == WaitReadyState.Booted)
                        {
                            e.Task.FireCompleted(false);
                        }
                        else
                        {
                            deviceInfo.WorkingMode = DeviceWorkingMode.Fastboot;
                            connection.Status = DeviceConnectionStatus.WorkingModeIncorrect;
                        }
                        break;
                    case AndroidDeviceStatus.Recovery:
                        if (expectState == WaitReadyState.Booted)
                        {
                            e.Task.FireCompleted(false);
                        }
                        else
                        {
                            deviceInfo.WorkingMode = DeviceWorkingMode.Recovery;
                            connection.Status = DeviceConnectionStatus.WorkingModeIncorrect;
                        }
                        break;
                    case AndroidDeviceStatus.Offline:
                        IUSBDeviceBaseInfo usbDevice = connection.DeviceInfo as IUSBDeviceBaseInfo;
                        // Offline is ignored while the driver is installing, the PSN is empty, or
                        // the PSN contains '&'.
                        if (usbDevice != null
                            && (usbDevice.DriverInstallState == DeviceDriverInstallState.Installing
                            || string.IsNullOrEmpty(usbDevice.PSN)
                            || usbDevice.PSN.Contains("&")))
                        {
                            break;
                        }
                        // A USB device without the expert interface fails both the status-window
                        // task and this whole task.
                        if (usbDevice != null && !usbDevice.ContainsExpertInterface())
                        {
                            e.Task.FireCompleted(false);
                            this.FireCompleted(false);
                        }
                        connection.Status = DeviceConnectionStatus.NeedReplug;
                        // While Wi-Fi is being opened, only the status changes and the window
                        // keeps running.
                        if (connection.TipStatus == DeviceConnectionTipStatus.WifiOpenning)
                        {
                        }
                        else
                        {
                            e.Task.OnStepChanging("NeedReplug", TaskStep.UnLock);
                            e.Task.FireCompleted(false);
                        }
                        break;
                    case AndroidDeviceStatus.Auth:
                        {
                            Loger.WriteLine(string.Format("OnADBStatus NeedAuth"), LogLevel.Verbose);
                            if (expectState == WaitReadyState.Booted)
                            {
                                e.Task.FireCompleted(false);
                            }
                            else
                            {
                                connection.Status = DeviceConnectionStatus.NeedAuth;
                                if (connection.TipStatus != DeviceConnectionTipStatus.RetryAuth)
                                {
                                    e.Task.OnStepChanging("NeedAuth", TaskStep.Authenticate);
                                }
                            }
                        }
                        break;
                }
            }

            // Checked on every output line, so a silent or stuck status window still ends once the
            // connection's timeout has passed.
            if (connection.CheckIsTimeout(this.WorkingTime, options))
            {
                e.Task.FireCompleted(false);
            }
        }

        private void LoadInfo()
        {
            DeviceBaseInfo deviceInfo = connection.DeviceInfo;
            USBDeviceBaseInfo usbDevice = deviceInfo as USBDeviceBaseInfo;
            bool modelDetected = deviceInfo.ModelDetected;
            bool manufacturerDetected = deviceInfo.ManufacturerDetected;
            string temp;
            // On MTP connections, model and manufacturer are queried over ADB only if they were
            // not already detected and no WPD name is available.
            if (connection.Mode != DeviceConnectionMode.MTP || (!modelDetected && (usbDevice == null || !usbDevice.HasWpdName)))
            {
                if (AdbHelper.GetDeviceModel(this, deviceInfo.PSN, out temp))
                {
                    deviceInfo.Model = StringUtils.UpperFirstChar(temp);
                }
            }
            if (connection.Mode != DeviceConnectionMode.MTP || (!manufacturerDetected && (usbDevice == null || !usbDevice.HasWpdName)))
            {
                if (AdbHelper.GetDeviceManufacturer(this, deviceInfo.PSN, out temp))
                {
                    deviceInfo.Manufacturer = StringUtils.UpperFirstChar(temp);
                }
            }

            if (AdbHelper.GetDeviceBuildVersion(
                this, deviceInfo.PSN, 20000, out temp))
            {
                try
                {
                    // A version without a minor part such as "7" or "12" becomes "7.0" or "12.0",
                    // because Version needs at least major and minor parts.
                    if (!string.IsNullOrEmpty(temp) && !temp.Contains("."))
                    {
                        temp += ".0";
                    }
                    // A value whose first character is not a digit leaves OSVersion as it was.
                    if (Char.IsDigit(temp, 0))
                    {
                        deviceInfo.OSVersion = new Version(temp);
                    }
                }
                catch (Exception error)
                {
                    Loger.WriteLine("Load Version Error: ", error);
                }
            }
            if (deviceInfo.OSVersion == null || deviceInfo.OSVersion.Major == 0)
            {
                //android 5.0 6.0 has no version info,use api level to name version
                if (AdbHelper.GetDeviceBuildSdk(
                    this, deviceInfo.PSN, 20000, out temp))
                {
                    try
                    {
                        // Build SDK levels 20 and 21 map to 5.0, and 22 maps to 5.1.
                        switch (temp)
                        {
                            case "20":
                            case "21":
                                deviceInfo.OSVersion = new Version(5, 0);
                                break;
                            case "22":
                                deviceInfo.OSVersion = new Version(5, 1);
                                break;
                            default:
                                // The comparison is on strings, not numbers: "29" and "3" sort
                                // above "20" and map to 5.0, while "19" and "100" sort below and
                                // leave OSVersion unchanged.
                                if (string.Compare(temp, "20") > 0)
                                {
                                    deviceInfo.OSVersion = new Version(5, 0);
                                }
                                break;
                        }
                    }
                    catch (Exception error)
                    {
                        Loger.WriteLine("Load Version Sdk Error: ", error);
                    }
                }
            }

            // Brand is fetched from ro.product.brand only when nothing has set it yet.
            if (string.IsNullOrEmpty(deviceInfo.Brand))
            {
                if (AdbHelper.GetDeviceProp(this
                    , deviceInfo.PSN, "ro.product.brand", 20000, out temp))
                {
                    deviceInfo.Brand = temp;
                }
            }
        }
    }
}
