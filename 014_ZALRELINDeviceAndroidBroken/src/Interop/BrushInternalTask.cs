using System;
using ZALRELIN.Device;
using ZALRELIN.Device.Management;
using ZALRELIN.Configuration;

namespace ZALRELIN.Device.Android.Broken.Interop
{
    /// <summary>
    /// Flashes the rescue environment onto a device in download mode, waits for it to reappear
    /// under the reported PID/VID, then prepares it and copies helper binaries over adb.
    /// </summary>
    class BrushInternalTask : AsyncTask
    {
        private BrushDeviceInfo brushInfo;
        private BRATADEX_EVENT_CALLBACK callback;
        private BRATADEX_DeviceDetails deviceDetail;
        private IDeviceConnection recoverConnect = null;
        private System.Threading.Timer timerDummyProcess = null;
        private double curMaxDummyProcess;
        private double curDummyProcess; 

        public BrushInternalTask(BrushDeviceInfo brushInfo)
        {
            this.brushInfo = brushInfo;
        }

        private int BRATADEXCallback(int event_type, IntPtr data)
        {
            if (!IsCancelled)
            {
                System.Diagnostics.Trace.WriteLine("[BrushInternalTask] - BRATADEXCallback:" + event_type.ToString());
            }

            return (IsCancelled ? -1 : 0);
        }

        /// <summary>
        /// Timer tick that moves progress by one step every two seconds until the ceiling of the
        /// current phase is reached, so the bar moves while native calls block.
        /// </summary>
        private void ExcuteDummyProcess(object obj)
        {
            if (this.curDummyProcess < this.curMaxDummyProcess)
            {
                this.curDummyProcess++;
                this.OnProgress(this.curDummyProcess);
            }
        }
  
        protected override bool OnWork(object workUserState)
        {

            bool result = false;
            // Progress starts before any blocking work so the bar ticks from the first phase on.
            this.timerDummyProcess = new System.Threading.Timer(new System.Threading.TimerCallback(this.ExcuteDummyProcess), this, 0, 2000);
            this.curDummyProcess = this.curMaxDummyProcess = 0;

            ManagerBrushDeviceInfo.SaveBrushDeviceInfo(brushInfo);
            this.deviceDetail = new BRATADEX_DeviceDetails();

            int tryCount = 0;
            int resultCode = 0;

            // Each phase raises the ceiling (30, 40, 70, 85), which caps how far the ticker can go
            // before the next step finishes.
            this.curMaxDummyProcess = 30;

            IDeviceConnection connect = this.GetDeviceConnection(true);
            if (connect != null)
            {
                ((IDeviceConnectionEventsPreventing)connect).BeginPreventEvents(PreventingEvents.All);
                try
                {
                    // Passes the callback field, which is never assigned here, so the native call
                    // receives a null delegate; deviceDetail is filled by reference and supplies
                    // the PID/VID used below.
                    resultCode = InteropBroken.BRATADEXInstallRescueEnviromentWithoutDriver(brushInfo.DeviceTag, this.callback, ref this.deviceDetail);
                    if (resultCode == 0)
                    {
                        tryCount = 0;
                        // Polls every 500 ms for at most 10 tries, about five seconds, for a
                        // connection matching the new PID/VID.
                        while (!IsCancelled)
                        {
                            System.Threading.Thread.Sleep(500);
                            recoverConnect = this.GetDeviceConnection(false);
                            if (recoverConnect != null)
                            {
                                break;
                            }
                            tryCount++;
                            if (tryCount >= 10)
                                break;
                        }
                    }
                }
                finally
                {
                    ((IDeviceConnectionEventsPreventing)connect).EndPreventEvents(true);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("[BrushInternalTask] - not find DownloadMode IDeviceConnection...");
                return result;
            }

            if (recoverConnect != null)
            {
                this.curMaxDummyProcess = 40;
                System.Diagnostics.Trace.WriteLine("[BrushInternalTask] - connection.BeginConnect...");
                IAsyncTask task = recoverConnect.BeginConnect(DeviceConnectionToStatus.PrepareDataport, IntPtr.Zero, ConnectionOptions.None, null, null);
                this.ExecuteTask(task, 0.05);
                DeviceConnectPrepareStatus status = recoverConnect.ConnectPrepareCheck();
                if ((status & DeviceConnectPrepareStatus.DriverInstall) == DeviceConnectPrepareStatus.DriverInstall)
                {
                    this.curMaxDummyProcess = 70;
                    System.Diagnostics.Trace.WriteLine("[BrushInternalTask] - connection driver install ok, start BRATADEXInitRescueEnviroment...");
                    resultCode = InteropBroken.BRATADEXInitRescueEnviroment(this.brushInfo.DeviceTag, this.callback, ref this.deviceDetail);
                    if (resultCode != 0)
                    {
                        System.Diagnostics.Trace.WriteLine("<BrushInternalTask> Failed: 4");
                    }
                    else
                    {
                        string psn = string.Empty;
                        // tryCount carries on from the first poll, so the two loops together allow
                        // 600 tries of 500 ms.
                        for (; tryCount < 600 && !IsCancelled; tryCount++)
                        {
                            InteropBroken.RecoveryModeDeviceExists(out psn);
                            if (!string.IsNullOrEmpty(psn))
                            {
                                break;
                            }
                            this.Sleep(500);
                        }
                        this.curMaxDummyProcess = 85;
                        if (!string.IsNullOrEmpty(psn))
                        {
                            // Binaries are pushed only once recovery mode reports a serial; the
                            // task still succeeds if none appears.
                            this.PushBinaryLib(psn);
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("BrushInternalTask GetDevice Psn failed");
                        }

                        result = true;
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("<BrushInternalTask> Failed: 2");
                }
            }
            else if (this.deviceDetail.pid == 0 || this.deviceDetail.vid == 0 || recoverConnect == null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("[BrushInternalTask] - Brush Fail, deviceDetail.pid={0}, vid={1}", this.deviceDetail.pid, this.deviceDetail.vid));
                System.Diagnostics.Trace.WriteLine("<BrushInternalTask> Failed: 3");
            }

            return result;
        }

        private void PushBinaryLib(string psn)
        {
            #region push binary lib
            string mountResult = string.Empty;
            string cmdStr = "shell mount -t /cache";
            AdbHelper.Execute(null, cmdStr, psn, out mountResult);
            cmdStr = "shell chmod 777 /cache";
            AdbHelper.Execute(null, cmdStr, psn, out mountResult);
            // The binaries are pushed only when the chmod produced no output.
            if (string.IsNullOrEmpty(mountResult))
            {
                cmdStr = string.Format("push \"{0}\\Drivers\\Dr.Binary.stax\" /cache/libcrystax.so", BaseConfig.MyAppDataPath);
                AdbHelper.Execute(null, cmdStr, psn, out mountResult);
                System.Diagnostics.Trace.WriteLine("PushBinaryLib" + cmdStr + mountResult);
                cmdStr = string.Format("push \"{0}\\Drivers\\Dr.Binary\" /cache/SDcardScan", BaseConfig.MyAppDataPath);
                AdbHelper.Execute(null, cmdStr, psn, out mountResult);
                System.Diagnostics.Trace.WriteLine("PushBinaryLib" + cmdStr + mountResult);
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("PushBinaryLib failed");
            }
            #endregion
        }

        /// <summary>
        /// With download mode, returns the first Android USB device in that mode; otherwise returns
        /// only one whose PID and VID match deviceDetail, and null if none does.
        /// </summary>
        private IDeviceConnection GetDeviceConnection(bool isDonwloadMode)
        {
            foreach (IMobileDevice device in DeviceManager.Devices)
            {
                IDeviceConnection deviceConnection = device.Connection;

                if (deviceConnection.DeviceInfo.OSPlatform != MobilePlatformID.Android) continue;

                if (!(deviceConnection.DeviceInfo is IUSBDeviceBaseInfo)) continue;

                IUSBDeviceBaseInfo usbInfo = deviceConnection.DeviceInfo as IUSBDeviceBaseInfo;
                if (usbInfo.DeviceNode == null) continue;

                if (isDonwloadMode)
                {
                    if (usbInfo.WorkingMode != DeviceWorkingMode.DownloadMode)
                        continue;
                    else
                        return deviceConnection;
                }
                else
                {
                    if (usbInfo.DeviceNode.PID == (long)this.deviceDetail.pid && usbInfo.DeviceNode.VID == (long)this.deviceDetail.vid)
                        return deviceConnection;
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("[BrokenBrushPage] - Match connection fail:  pid={0}, vid={1}", usbInfo.DeviceNode.PID, usbInfo.DeviceNode.VID));
                    }
                }
            }
            return null;
        }

        internal IDeviceConnection RecoverConnection
        {
            get { return recoverConnect; }
        }

    }
}
