/*
 * Describes an Android device reached over a LAN connection, and a task that waits for a
 * USB-attached device to expose its debug interface. AndroidWiFiConnection builds its device info
 * once, in the constructor. It prefers model data from USBDriverManager and takes the IMEI and IP
 * address from the values passed in. WaitDebugModeTask polls the connection's USB device node and
 * sets the connection's Status while it waits. It sets Status again when the interface appears,
 * and returns whether it appeared.
 */
using System.Net.Sockets;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Connection;
using ZALRELIN.Utils;

namespace ZALRELIN.Device.Android
{
    internal class AndroidWiFiConnection : WirelessConnection, IAndroidDeviceConnection
    {
        public AndroidWiFiConnection(string ipAddress, string manufacturer, string model,string IMEI)
            : base(GetBaseInfo(ipAddress,manufacturer,model,IMEI), DeviceConnectionMode.LANService)
		{
		}

        /// <summary>
        /// Looks up known model data by manufacturer and model. When none is found, only the given
        /// strings fill the info, with empty alias, brand and icons and the final flag false.
        /// Either way, Address is set to ipAddress afterwards.
        /// </summary>
        private static DeviceBaseInfo GetBaseInfo(string ipAddress, string manufacturer, string model, string IMEI)
        {
            DeviceBaseInfo baseInfo = USBDriverManager.FindDeviceInfoByModel(manufacturer, model);
            if (baseInfo == null)
            {
                baseInfo = new DeviceBaseInfo(IMEI, ipAddress, string.Empty, manufacturer, string.Empty, model, MobilePlatformID.Android, string.Empty, string.Empty, false);
            }
            else
            {
                baseInfo = new DeviceBaseInfo(IMEI, ipAddress, baseInfo.Alias, baseInfo.Manufacturer, baseInfo.Brand, baseInfo.Model, MobilePlatformID.Android, baseInfo.SmallIcon, baseInfo.LargeIcon, baseInfo.IsUnknown);
            }
            baseInfo.Address = ipAddress;
            return baseInfo;
        }

        public bool Forward(IAsyncTaskExecution task, ref int localPort, int remotePort)
        {
            return true;
        }

        public bool UnForward(IAsyncTaskExecution task, int localPort)
        {
            return true;
        }

        public bool IsSupportADB
        {
            get { return false; }
        }

        public override double ReadTransferRate
        {
            get
            {
                if (this.IsLocalConnection)
                    return 200 << 20;
                return base.ReadTransferRate;
            }
        }

        public override double WriteTransferRate
        {
            get
            {
                if (this.IsLocalConnection)
                    return 200 << 20;
                return base.WriteTransferRate;
            }
        }

        public bool IsLocalConnection
        {
            get
            {
                return OSUtils.IsAndroid && DeviceInfo.Address == "127.0.0.1";
            }
        }
    }

    internal class WaitDebugModeTask : AsyncTask
    {
        private USBADBConnection connection;

        public WaitDebugModeTask(USBADBConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Returns false at once if the device node is unavailable. Returns true at once if the
        /// expert interface already exists, and in that case Status is left untouched.
        /// </summary>
        protected override bool OnWork(object workUserState)
        {
            bool result = false;
            USBDeviceBaseInfo baseInfo = connection.DeviceInfo;
            if (baseInfo.DeviceNode.IsAvailable)
            {
                if (!(result = baseInfo.ContainsExpertInterface()))
                {
                    connection.Status = DeviceConnectionStatus.WaitingDebugModeEnabled;
                    bool Ejected = false;
                    // Polls every 200 ms until either lookup finds the interface, the connection
                    // is closed or the task is cancelled. result holds the last check, so it is
                    // false when the loop ends by closing or cancelling.
                    while (connection.Status != DeviceConnectionStatus.Closed && !IsCancelled && !(result = baseInfo.ContainsExpertInterface() || baseInfo.FindExpectInterface() != null))
                    {
                        if (connection.TipStatus != DeviceConnectionTipStatus.NeedDebuggingMode)
                            OnStepChanging("NeedDebuggingMode", TaskStep.Two);

                        // USB storage is ejected only on the first pass, however long the wait
                        // lasts.
                        if (!Ejected)
                        {
                            Ejected = true;
                            baseInfo.DeviceNode.EjectUsbStor();
                        }
                        Sleep(200);
                    }

                    if (result)
                    {
                        connection.Status = DeviceConnectionStatus.Opened;
                        // Once the interface appears, Status becomes Opened and the task waits a
                        // further 3 seconds before reporting success.
                        Sleep(3000);
                    }
                }
            }
            return result;
        }
    }
}
