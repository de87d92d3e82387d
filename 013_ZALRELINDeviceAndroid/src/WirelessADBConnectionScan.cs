/*
 * Finds network ADB devices and starts new network connections. Scan asks adb for its device list
 * and keeps only serials containing ':', wrapping each in a WirelessADBCustomConnectionInfo.
 * AddConnection builds an `adb connect` task that carries the matching info as its UserResult for
 * the completion handler. The info object later creates a WirelessADBConnection whose base info is
 * keyed by the same id.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.Android
{
    internal static class WirelessADBConnectionScan
    {
        public static void Scan(IAsyncTaskExecution parentTask, IList<IWirelessConnectionInfo> list)
        {
            string[] devices = AdbHelper.GetDevices(parentTask);
            foreach (string device in devices)
            {
                // Only serials containing ':' are taken as network devices.
                if (device.IndexOf(':') >= 0)
                {
                    WirelessADBCustomConnectionInfo info = new WirelessADBCustomConnectionInfo(device);
                    list.Add(info);
                }
            }
        }
        public static IAsyncTaskControl AddConnection(MobilePlatformID osPlatform
            , string address, string argument2, SyncCompletedHandler completed, object userState)
        {
            if (!string.IsNullOrEmpty(address) && osPlatform == MobilePlatformID.Android)
            {
                // An address with no colon gets the default port appended, so "host" becomes
                // "host:5555".
                if (!address.Contains(":"))
                {
                    address += ":5555";
                }
                WirelessADBCustomConnectionInfo info = new WirelessADBCustomConnectionInfo(address);
                AsyncTask task = AdbHelper.GetExecuteTask(string.Format("connect {0}", address), string.Empty, completed, userState);
                // The caller's completion handler can take the connection info from UserResult.
                task.UserResult = info;
                return task;
            }
            // Returns null for an empty address or any platform other than Android.
            return null;
        }
    }

    internal class WirelessADBCustomConnectionInfo : IWirelessConnectionInfo
    {
        private string id;
        public WirelessADBCustomConnectionInfo(string id)
        {
            this.id = id;
        }

        #region IWifiConnectionInfo 成员

        public string Id
        {
            get { return id; }
        }

        public MobilePlatformID OSPlatform
        {
            get { return MobilePlatformID.Android; }
        }

        public bool IsEqual(IDeviceConnection connection)
        {
            IDeviceBaseInfo info = connection.DeviceInfo;
            // Two connections are equal only when id, platform and ADB mode all match.
            return string.Equals(id, info.Id) && info.OSPlatform == OSPlatform && connection.Mode == this.Mode;
        }

        public DeviceConnectionMode Mode
        {
            get { return DeviceConnectionMode.ADB; }
        }

        public IDeviceConnection CreateConnection()
        {
            DeviceBaseInfo baseInfo = new DeviceBaseInfo(id, id, string.Empty, string.Empty, string.Empty, string.Format("Android Wireless({0})", id), OSPlatform, string.Empty, string.Empty, false);
            // Address is set to the part before the first colon, and only when the id has one.
            string[] items = id.Split(':');
            if (items.Length >= 2)
            {
                baseInfo.Address = items[0]; ;
            }
            return new WirelessADBConnection(baseInfo);
        }

        #endregion
    }
}
