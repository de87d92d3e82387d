/*
 * Static entry points that build tasks to list supported devices, run a brush operation, and find
 * a device connected in recovery mode. The static constructor initialises native logging and
 * checks for a DB update once, before any member is first used. Supported-device strings from the
 * native layer are parsed into BrushDeviceInfo items and cached in a static list that
 * SupportDevices exposes.
 */
using System;
using System.Collections.Generic;

using ZALRELIN.Configuration;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Management;
using ZALRELIN.Device.Android.Broken.Interop;

using DateTimeUtils = System.DateTimeUtils;

namespace ZALRELIN.Device.Android.Broken {
    public static class BrokenDeviceManager
    {
        public static AsyncTask GetSupportDevicesTask(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = AsyncTask.NewTask("GetSupportDevicesTask", 
                new AsyncTaskFunc(ExecuteGetSupportDevices), completed, userState);
            return task;
        }

        public static IAsyncTask GetBrushDeviceTask(BrushDeviceInfo brushInfo, SyncCompletedHandler completed, object userState)
        {
            // Unlike the other two task methods, this one starts its task before returning it.
            BrushDeviceTask task = new BrushDeviceTask(brushInfo, completed, userState);
            task.Start();
            return task;
        }

        public static AsyncTask CheckRecoveryModeDeviceTask(SyncCompletedHandler completed, object userState) {
            AsyncTask task = AsyncTask.NewTask("CheckRecoveryModeDeviceTask",
                new AsyncTaskFunc(ExecuteRecoveryModeDevice), completed, userState);
            return task;
        }

        /// <summary>
        /// Returns true and sets task.Result to a new BrokenDevice for the first Android USB device
        /// whose node serial number equals the one reported in recovery mode. Returns false when no
        /// recovery-mode device exists or no known device matches.
        /// </summary>
        private static bool ExecuteRecoveryModeDevice(AsyncTask task)
        {
            bool success = false;
            string serialNumber = string.Empty;
            if (InteropBroken.RecoveryModeDeviceExists(out serialNumber))
            {
                foreach (IMobileDevice device in DeviceManager.Devices)
                {
                    IDeviceConnection connection = device.Connection;
                    if (connection.DeviceInfo.OSPlatform == MobilePlatformID.Android &&
                        connection.DeviceInfo is IUSBDeviceBaseInfo)
                    {
                        IUSBDeviceBaseInfo info = connection.DeviceInfo as IUSBDeviceBaseInfo;
                        // Devices without a DeviceNode are skipped, because they have no serial
                        // number to compare.
                        if (info.DeviceNode != null)
                        {
                            IDeviceNodeInfo nodeInfo = info.DeviceNode;
                            if (nodeInfo.SerialNumber == serialNumber)
                            {
                                BrokenDevice brokenDevice = new BrokenDevice(connection);
                                task.Result = brokenDevice;
                                success = true;
                                break;
                            }
                        }
                    }
                }
            }
            return success;
        }

        public static List<BrushDeviceInfo> SupportDevices
        {
            get
            {
                // Null until ExecuteGetSupportDevices succeeds for the first time.
                return supportDevices;
            }
        }

        public static bool BrushDeviceInfoExists {
            get {
                return ManagerBrushDeviceInfo.BrushDeviceExists();
            }
        }

        private static bool ExecuteGetSupportDevices(AsyncTask task)
        {
            bool success = false;
            // A null or empty native result leaves the previous list untouched and reports
            // failure.
            List<string> supportDeviceArr = InteropBroken.BRATADEXGetSupportDevices();
            if (supportDeviceArr != null && supportDeviceArr.Count > 0)
            {
                // A fresh list replaces the old one, so a later successful run discards earlier
                // entries.
                supportDevices = new List<BrushDeviceInfo>();
                for (int i = 0; i <= supportDeviceArr.Count - 1; i++)
                {
                    AddDeviceInfo(supportDeviceArr[i]);
                }
                success = true;
            }
            return success;
        }

        private static void AddDeviceInfo(string deviceInfo)
        {
            if (deviceInfo.IndexOf(',') == -1)
            {
                return;
            }

            string[] infos = deviceInfo.Split(',');
            // Only entries with exactly six comma-separated fields are kept. For example,
            // "a,b,c,d,e,f" is added, while "a,b,c" or a string with no comma is dropped silently.
            if (infos.Length != 6)
            {
                return;
            }

            supportDevices.Add(new BrushDeviceInfo(deviceInfo));
        }

        static List<BrushDeviceInfo> supportDevices;

        /// <summary>
        /// Runs once, before the first access to any member of this class.
        /// </summary>
        static BrokenDeviceManager()
        {
            InteropBroken.InitLog();
            InteropBroken.CheckDBUpdate();
        }
    }
}
