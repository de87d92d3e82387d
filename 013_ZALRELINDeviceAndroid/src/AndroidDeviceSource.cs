using System;
using System.Collections.Generic;
using System.Threading;
using PhoneStandIn;
using ZALRELIN.Device.Management;

namespace ZALRELIN.Device.Android
{
    /// <summary>
    /// Finds the Android phones plugged in: those the adb server lists, and those on the USB ports
    /// that it can't list because USB debugging is off. Those that one look finds come or go are
    /// listed together with DeviceManager.AddDevices, or unlisted with RemoveDevices; while
    /// adb lists a phone, its USB node shows the debug interface, and a connected phone that adb
    /// no longer lists (it restarts) is lost. It looks every second, and when a scan asks.
    /// </summary>
    public class AndroidDeviceSource : IDeviceSource, IDisposable
    {
        private readonly Dictionary<string, AndroidDevice> devices = new Dictionary<string, AndroidDevice>(StringComparer.OrdinalIgnoreCase);
        private readonly Timer timer;
        private int scanning;

        public AndroidDeviceSource()
        {
            timer = new Timer(state => Scan(null), null, 1000, 1000);
        }

        public void Scan(IAsyncTaskExecution task)
        {
            // Asking adb may take longer than the timer's second; one scan runs at a time.
            if (Interlocked.Exchange(ref scanning, 1) == 1)
            {
                return;
            }
            try
            {
                var plugged = new Dictionary<string, StandInPhone>(StringComparer.OrdinalIgnoreCase);
                foreach (StandInPhone phone in UsbPorts.GetPhones())
                {
                    if (string.Equals(phone.Platform, "Android", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(phone.Serial))
                    {
                        plugged[phone.Serial] = phone;
                    }
                }
                var debugging = new HashSet<string>(AdbHelper.GetDevices(task), StringComparer.OrdinalIgnoreCase);
                foreach (string serial in debugging)
                {
                    if (!plugged.ContainsKey(serial))
                    {
                        plugged.Add(serial, null);
                    }
                }

                var added = new List<AndroidDevice>();
                var removed = new List<AndroidDevice>();
                var lost = new List<AndroidConnection>();
                lock (devices)
                {
                    foreach (KeyValuePair<string, StandInPhone> pair in plugged)
                    {
                        if (!devices.ContainsKey(pair.Key))
                        {
                            AndroidDevice device = new AndroidDevice(pair.Key, pair.Value);
                            devices.Add(pair.Key, device);
                            added.Add(device);
                        }
                        AndroidConnection connection = devices[pair.Key].AndroidConnection;
                        connection.SetDebugInterface(debugging.Contains(pair.Key));
                        if (!debugging.Contains(pair.Key) && connection.IsOnline)
                        {
                            lost.Add(connection);
                        }
                    }
                    foreach (KeyValuePair<string, AndroidDevice> pair in new List<KeyValuePair<string, AndroidDevice>>(devices))
                    {
                        if (!plugged.ContainsKey(pair.Key))
                        {
                            devices.Remove(pair.Key);
                            removed.Add(pair.Value);
                        }
                    }
                }
                foreach (AndroidConnection connection in lost)
                {
                    connection.Lose();
                }
                foreach (AndroidDevice device in removed)
                {
                    device.AndroidConnection.Lose();
                }
                DeviceManager.RemoveDevices(removed);
                removed.ForEach(device => device.Dispose());
                DeviceManager.AddDevices(added);
            }
            finally
            {
                scanning = 0;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
