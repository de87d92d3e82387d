using System;
using System.Collections.Generic;
using System.Threading;
using PhoneStandIn;
using ZALRELIN.Device.Management;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// Finds the iPhones and iPads plugged in: those that one look finds come or go are listed
    /// together with DeviceManager.AddDevices, or unlisted with RemoveDevices. It looks every
    /// second, and when a scan asks.
    /// </summary>
    public class IOSDeviceSource : IDeviceSource, IDisposable
    {
        private readonly Dictionary<string, IOSDevice> devices = new Dictionary<string, IOSDevice>();
        private readonly Timer timer;

        public IOSDeviceSource()
        {
            timer = new Timer(state => Scan(null), null, 1000, 1000);
        }

        public void Scan(IAsyncTaskExecution task)
        {
            var added = new List<IOSDevice>();
            var removed = new List<IOSDevice>();
            lock (devices)
            {
                var plugged = new HashSet<string>();
                foreach (StandInPhone phone in UsbPorts.GetPhones())
                {
                    if (!string.Equals(phone.Platform, "iOS", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    plugged.Add(phone.Folder);
                    if (!devices.ContainsKey(phone.Folder))
                    {
                        IOSDevice device = new IOSDevice(phone);
                        devices.Add(phone.Folder, device);
                        added.Add(device);
                    }
                }
                foreach (KeyValuePair<string, IOSDevice> pair in new List<KeyValuePair<string, IOSDevice>>(devices))
                {
                    if (!plugged.Contains(pair.Key))
                    {
                        devices.Remove(pair.Key);
                        removed.Add(pair.Value);
                    }
                }
            }
            foreach (IOSDevice device in removed)
            {
                device.IOSConnection.Lose();
            }
            DeviceManager.RemoveDevices(removed);
            removed.ForEach(device => device.Dispose());
            DeviceManager.AddDevices(added);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
