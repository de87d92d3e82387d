/*
 * Connects to a Windows Phone over MTP as a USB device connection and waits until it is ready to
 * use. DoWaitReady first waits for the device node to reach OK status, then tries to open an MTP
 * device from the node's WPD id, then asks the device whether its screen is locked. A locked phone
 * puts the connection in Locked status and hands over to WaitPaired, which polls until the screen
 * is unlocked or the task is cancelled. The mtpDevice field carries the opened device from
 * DoWaitReady into WaitPaired.
 */
using System;

using ZALRELIN.Common;
using ZALRELIN.Device.MTP;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device.WinPhone
{
    class WPConnection : USBDeviceConnection
    {
        MtpDevice mtpDevice;

        public WPConnection(USBDeviceBaseInfo usbBaseInfo)
            : base(usbBaseInfo)
        {

        }

        /// <summary>
        /// Returns the four flags combined without inspecting the device, so the prepare check
        /// always reports these conditions as met.
        /// </summary>
        public override DeviceConnectPrepareStatus ConnectPrepareCheck()
        {
            return DeviceConnectPrepareStatus.ServiceRunning | DeviceConnectPrepareStatus.VidPIDCorrect |
                DeviceConnectPrepareStatus.DeviceInstalled | DeviceConnectPrepareStatus.DeviceEnabled;
        }

        protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
        {
            bool waitResult = true;
            var nodeInfo = base.DeviceInfo.DeviceNode;
            // Each pass waits on driver installation with 60000 as the limit; if that wait returns
            // false, the loop stops and the code goes on even though the node is not OK.
            while (nodeInfo.Status != DeviceNodeStatus.OK)
            {
                if (!WaitDriverInstallDone(task, 60000))
                    break;
                task.Sleep(10);
            }

            Loger.WriteLine(string.Format("WPConnection.DoWaitReady pnpDeviceId={0},vid={1},pid={2},add={3}",
                nodeInfo.WpdId, nodeInfo.VID, nodeInfo.PID, nodeInfo.Address), LogLevel.Message);

            // Up to five attempts to open the device, with a 500 pause only between attempts, so
            // at most four pauses; a cancelled task ends the loop early.
            int nLeft = 5;
            while (nLeft > 0 && task.CanContinue)
            {
                mtpDevice = MtpDeviceHelper.CreateDevice(nodeInfo.WpdId, null);
                if (mtpDevice != null)
                {
                    break;
                }
                --nLeft;
                if (nLeft > 0)
                {
                    AsyncTask.ThreadSleep(500);
                }
            }
            if (mtpDevice == null)
            {
                waitResult = false;
                Status = DeviceConnectionStatus.ConnectFailed;
                Loger.WriteLine("WPConnection CreateDevice is null .. ", LogLevel.Message);
            }
            else
            {
                nLeft = 3;
                bool locked = false;
                // Up to three lock queries; a true return from IsLockScreen ends the loop, and
                // locked keeps whatever the last query wrote.
                while (nLeft > 0 && task.CanContinue)
                {
                    bool quitLoop = mtpDevice.IsLockScreen(ref locked);
                    if (quitLoop)
                    {
                        break;
                    }
                    --nLeft;
                    if (nLeft > 0)
                    {
                        AsyncTask.ThreadSleep(500);
                    }
                }
                if (task.CanContinue == false)
                    MtpDeviceHelper.CloseMtpDevice(mtpDevice);

                if (locked)
                {
                    waitResult = false;
                    Status = DeviceConnectionStatus.Locked;
                    task.OnStepChanging("NeedUnlock", TaskStep.CheckingNeedUnlock);
                    System.Diagnostics.Trace.WriteLine(String.Format("WPConnection this wpdStorageObject is null need unlock.. "));
                }
                else
                    Status = DeviceConnectionStatus.Negotiating;

                // Only the locked case reaches here with false; WaitPaired then blocks until the
                // screen is unlocked, and -1 is passed as its timeout.
                if (!waitResult)
                {
                    waitResult = WaitPaired(task, expectState, -1);
                    if (waitResult)
                        Status = DeviceConnectionStatus.Negotiating;
                };
                mtpDevice = null;
            }

            return waitResult;
        }

        /// <summary>
        /// Loops with no exit except cancellation or an unlocked report, sleeping 250 and raising
        /// the NeedUnlock step on every locked pass.
        /// </summary>
        private bool WaitPaired(IAsyncTaskExecution task, WaitReadyState expectState, int timeout)
        {
            bool result = false;

            long tickBegin = Environment.TickCount;
            bool lockStatus = false;
            while (!result)
            {
                if (task.IsCancelled)
                {
                    MtpDeviceHelper.CloseMtpDevice(mtpDevice);
                    return false;
                }
                
                mtpDevice.IsLockScreen(ref lockStatus);
                if (lockStatus)
                {
                    task.Sleep(250);
                    task.OnStepChanging("NeedUnlock", TaskStep.CheckingNeedUnlock);
                }
                else
                    result = true;
            }
            return result;
        }


    }
}
