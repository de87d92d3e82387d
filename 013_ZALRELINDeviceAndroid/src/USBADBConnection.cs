/*
 * Represents an Android device on USB. It judges readiness and whether a driver can be installed
 * from device-node state. Device operations run as adb or fastboot commands addressed by the
 * device serial, PSN. Waiting for ready, rebooting, retrying auth, port forwarding and TCP
 * listening all map onto adb invocations. Fastboot-type modes are handled with fastboot, or by
 * waiting for driver installation. The adb serial can change after a driver install or a boot, so
 * FixPSNTask rematches PSN against adb's device list before the connection waits on the device.
 * Transfer rates follow the USB bus speed.
 */
using System;
using System.Runtime.InteropServices;
using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Connection;
using System.Net;
using System.Globalization;
using ZALRELIN.Device.Interop;
using ZALRELIN.Common.Win32;

namespace ZALRELIN.Device.Android
{
	/// <summary>
	/// 表示手机的USB连接
	/// </summary>
	internal class USBADBConnection : USBDeviceConnection, IAndroidDeviceConnection
	{
		/// <summary>
		/// Each auth retry task is added to this scheduler before the parent task executes it.
		/// </summary>
		private readonly IAsyncTaskScheduler AuthScheduler = new SingleAsyncTaskScheduler();

		public USBADBConnection(USBDeviceBaseInfo baseInfo)
			: base(baseInfo)
		{
		}

		/// <summary>
		/// The result always includes RealtimeConnectable and DriverInstalledWell. Outside Windows,
		/// DriverInstallable is added at the start and also whenever the expected interface is
		/// found. Further flags depend on which interface nodes exist and on their states.
		/// </summary>
		public override DeviceConnectPrepareStatus ConnectPrepareCheck()
		{
			DeviceConnectPrepareStatus status = DeviceConnectPrepareStatus.RealtimeConnectable | DeviceConnectPrepareStatus.DriverInstalledWell;
			if (!OSUtils.IsWindows)
			{
				status |= DeviceConnectPrepareStatus.DriverInstallable;
			}

			USBDeviceBaseInfo info = DeviceInfo;
			
			IDeviceNodeInfo node = info.FindExpectInterface();
			if (node != null)
			{
				IDeviceNodeInfo parentNode = info.DeviceNode;

				status |= DeviceConnectPrepareStatus.SettingsChecked;
				if (OSUtils.IsWindows)
				{
					node = info.FindExpectInterfaceByClass();

					//不是Composite的手机只能是Android Phone这个驱动类型
					//Composite的手机，即可兼容过去的usbccgp，又可以装上WinUsb等驱动
					if (parentNode.Status == DeviceNodeStatus.Normal &&
						node != null &&
						node.ClassGuid != DeviceClassGuids.LibUSBClassId &&
						(node.Status == DeviceNodeStatus.Normal || node.Status == DeviceNodeStatus.DriverNotInstalled && (node.Capacility & (DeviceManager.CMSETCAPABILITIES_Upgradable + DeviceManager.CMSETCAPABILITIES_UserInstall)) == DeviceManager.CMSETCAPABILITIES_UserInstall))
					{
						status |= DeviceConnectPrepareStatus.DriverInstallable;
					}
				}
				else
				{
					status |= DeviceConnectPrepareStatus.DriverInstallable;
				}
			}
			else if (info.ContainsExpertInterface())
			{
				status |= DeviceConnectPrepareStatus.SettingsChecked;
			}
			else
			{
				// No expected interface was found. In any mode except NonDebugging, the driver
				// counts as installable unless the device node is pending installation, disabled,
				// awaiting manual check, failing a certificate check, or pending another install.
				if (info.WorkingMode != DeviceWorkingMode.NonDebugging)
				{
					DeviceNodeInfo parentNode = DeviceInfo.DeviceNode;
					if (parentNode != null)
					{
						DeviceNodeStatus state = DeviceInfo.DeviceNode.Status;
						if (state != DeviceNodeStatus.DriverInstallPending //正在安装
							&& state != DeviceNodeStatus.Disabled //上次main window列出时，未安装驱动
							&& state != DeviceNodeStatus.NoManualCheck
							&& state != DeviceNodeStatus.CertificateFailuer
							&& state != DeviceNodeStatus.OtherInstallPending)
						{
							status |= DeviceConnectPrepareStatus.DriverInstallable;
						}
					}

					if (info.WorkingMode == DeviceWorkingMode.Fastboot)
					{
						// In Fastboot mode, SettingsChecked is added when an interface matching
						// these arguments exists.
						IDeviceNodeInfo rebootNode = DeviceInfo.FindExpectInterface(Guid.Empty, 2, 2, 1);
						if (rebootNode != null)
						{
							status |= DeviceConnectPrepareStatus.SettingsChecked;
						}
					}
				}
			}

			return status;
		}

		internal bool FixPSN(IAsyncTaskExecution parentTask)
		{
			FixPSNTask task = new FixPSNTask(this);
			return parentTask.ExecuteTask(task);
		}

		public override bool DriverInitialize(IAsyncTaskExecution parentTask, bool installSuccess)
		{
			// PSN is corrected before base initialization, and only when the install succeeded.
			if (installSuccess)
			{
				//地址会变，所以要修正PSN
				//Bootloader驱动安装好之后，PSN会变，这时候会导致无法进入系统
				//进Bootloader，必须用改变后的PSN，才能穿透ADB的server
				FixPSN(parentTask);
			}
			return base.DriverInitialize(parentTask, installSuccess);
		}

		/// <summary>
		/// 让设备进入调试模式
		/// </summary>
		protected override bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
		{
			USBDeviceBaseInfo deviceInfo = DeviceInfo;
			switch (deviceInfo.WorkingMode)
			{
				case DeviceWorkingMode.Fastboot:
				case DeviceWorkingMode.FactoryDefault:
				case DeviceWorkingMode.Download:
					// In these modes the method only waits for the driver install, using -1 as the
					// wait, and always returns false.
					Status = DeviceConnectionStatus.DriverInitializePending;
					WaitDriverInstallDone(task, -1);
					return false;
				default:
					bool taskResult = false;
					if (expectState == WaitReadyState.DebugModeOnly)
					{
						WaitDebugModeTask d = new WaitDebugModeTask(this);
						return task.ExecuteTask(d, "NeedDebuggingMode", ConnectionStep.EnableDebugMode, 1);
					}
					else
					{
						//针对Nexus 10（三星）等机型，进入系统后地址会变，所以要修正PSN
						FixPSN(task);

						if (task.IsCancelled)
						{
							return false;
						}

						WaitForDeviceTask waitForDeviceTask = new WaitForDeviceTask(this, expectState, options);
						taskResult = task.ExecuteTask(waitForDeviceTask);

						return taskResult;
					}
			}
		}

		protected override bool DoDisConnect(IAsyncTaskExecution task, object userState)
		{
			return base.DoDisConnect(task, userState);
		}

		/// <summary>
		/// Kinds other than the three reboot kinds leave an empty command. ADB-family modes send
		/// the command through adb. Fastboot and Download succeed when FastbootHelper returns null
		/// or empty output. False is returned when the reboot check or OnShutdowning refuses, and
		/// for any other working mode.
		/// </summary>
		protected override bool DoShutdown(IAsyncTaskExecution task, DeviceShutdownKind kind)
		{
			if (CheckAndRecordRebootNotPreventing(kind))
			{
				string rebootMode = string.Empty;
				switch (kind)
				{
					case DeviceShutdownKind.Reboot:
						rebootMode = "reboot";
						break;
					case DeviceShutdownKind.RebootRecovery:
						rebootMode = "reboot recovery";
						break;
					case DeviceShutdownKind.RebootBootloader:
						rebootMode = "reboot-bootloader";
						break;
				}

				switch (DeviceInfo.WorkingMode)
				{
					case DeviceWorkingMode.NonDebugging:
					case DeviceWorkingMode.FactoryDefault:
					case DeviceWorkingMode.ADB:
						if (OnShutdowning(kind))
						{
							return task.ExecuteTask(AdbHelper.GetExecuteTask(rebootMode, DeviceInfo.PSN, null, null));
						}
						break;
					case DeviceWorkingMode.Fastboot:
					case DeviceWorkingMode.Download:
						if (OnShutdowning(kind))
						{
							return string.IsNullOrEmpty(FastbootHelper.Execute(task, rebootMode, DeviceInfo.PSN));
						}
						break;
				}
			}
			return false;
		}

		protected override bool DoRetryAuth(IAsyncTaskExecution task, object userState)
		{
			AsyncTask authTask = AdbHelper.GetRetryAuthTask(DeviceInfo.PSN, null, null);
			AuthScheduler.Add(authTask);
			return task.ExecuteTask(authTask);
		}

		protected override bool DoEject(IAsyncTaskExecution task, EjectDeviceOptions options)
		{
			AdbHelper.KillADBServer(task);
			return base.DoEject(task, options);
		}

		public bool Forward(IAsyncTaskExecution task, ref int localPort, int remotePort)
		{
			return AdbHelper.Forward(task, ref localPort, remotePort, DeviceInfo.PSN);
		}

		public bool UnForward(IAsyncTaskExecution task, int localPort)
		{
			return AdbHelper.UnForward(task, localPort, DeviceInfo.PSN);
		}

		string listenAddress;

		/// <summary>
		/// Port 5555 is used when there is no host or its port is 0. IPAddress.None counts as no
		/// address. With no address, the device property "dhcp.wlan0.ipaddress" is read. Then
		/// "tcpip &lt;port&gt;" goes to the device, and "connect &lt;ip&gt;:&lt;port&gt;" runs with
		/// no serial. Only a successful connect records the address and saves listenAddress, which
		/// DoStopTcpListen uses.
		/// </summary>
		protected override bool DoStartTcpListen(IAsyncTaskExecution task, IPEndPoint host)
		{
			int port = 5555;
			IPAddress ip = null;
			if (host != null)
			{
				if (host.Port != 0)
				{
					port = host.Port;
				}
				ip = host.Address;
			}

			if (port == 0)
			{
				port = 5555;
			}

			if (ip == IPAddress.None)
			{
				ip = null;
			}

			string psn = DeviceInfo.PSN;
			string outputMessage;
			bool result = false;

			//如果没设置IP，就取当前设备的IP
			if ((ip == null) && (AdbHelper.GetDeviceProp(task, DeviceInfo.PSN, "dhcp.wlan0.ipaddress", -1, out outputMessage)) && (!string.IsNullOrEmpty(outputMessage)))
			{
				ip = IPAddress.Parse(outputMessage);
			}

			if (AdbHelper.Execute(task, string.Format("tcpip {0}", port.ToString(NumberFormatInfo.InvariantInfo)), psn, out outputMessage))
			{
				if (ip != null)
				{
					result = AdbHelper.Execute(task, string.Format("connect {0}:{1}", ip, port.ToString(NumberFormatInfo.InvariantInfo)), string.Empty, out outputMessage);
				}
			}

			if (result)
			{
				DeviceInfo.Address = ip.ToString();
				listenAddress = string.Format("{0}:{1}", ip, port.ToString());
				OnTcpListenChanged(EventArgs.Empty);
			}

			return result;
		}

		protected override bool DoStopTcpListen(IAsyncTaskExecution task)
		{
			string psn = DeviceInfo.PSN;
			string outputMessage;

			// The saved address is disconnected first. Then "usb" is sent to the device. The
			// change event is raised whatever the result.
			if (!string.IsNullOrEmpty(listenAddress))
			{
				AdbHelper.Execute(task, string.Format("disconnect {0}", listenAddress), string.Empty, out outputMessage);
			}

			bool result = AdbHelper.Execute(task, "usb", DeviceInfo.PSN, out outputMessage);

			OnTcpListenChanged(EventArgs.Empty);

			return result;
		}

		protected override bool DoFixOffline(IAsyncTaskExecution task, bool blockEvents)
		{
			return base.DoFixOffline(task, blockEvents);
		}

		/// <summary>
		/// Each known bus speed maps to a fixed rate. Any other speed keeps the default passed in,
		/// which is the base class rate.
		/// </summary>
		private double GetUSBTransferRate(double defaultRate)
		{
			double result = defaultRate;

			switch (DeviceInfo.DeviceNode.DeviceSpeed)
			{
				case USBDeviceSpeed.Low:
					result = 196608;
					break;
				case USBDeviceSpeed.Full:
					result = 1572864;
					break;
				case USBDeviceSpeed.High:
					result = 6291456;
					break;
				case USBDeviceSpeed.Super:
					result = 31457280;
					break;
			}

			return result;
		}

		public override double ReadTransferRate
		{
			get
			{
				double result = base.ReadTransferRate;
				return GetUSBTransferRate(result);
			}
		}

		public override double WriteTransferRate
		{
			get
			{
				double result = base.WriteTransferRate;
				return GetUSBTransferRate(result);
			}
		}

		public bool IsSupportADB
		{
			get { return true; }
		}

		public bool IsLocalConnection
		{
			get { return false; }
		}

		public new USBDeviceBaseInfo DeviceInfo
		{
			get { return base.DeviceInfo; }
		}
	}

	/// <summary>
	/// Rematches the connection's PSN against the serials that adb currently lists. The static
	/// fixingPSN flag is shared by every instance. While one fix is running, others return false at
	/// once. The flag is cleared in finally.
	/// </summary>
	class FixPSNTask : AsyncTask
	{
		USBADBConnection connection;

		static bool fixingPSN;

		public FixPSNTask(USBADBConnection connection)
		{
			this.connection = connection;
		}

		protected override bool OnWork(object workUserState)
		{
			bool result = false;
			USBDeviceBaseInfo info = connection.DeviceInfo;
			if (!connection.IsSupportADB || fixingPSN)
			{
				return result;
			}

			fixingPSN = true;
			try
			{
				IDeviceNodeInfo node = info.DeviceNode;
				string interfaceSN = string.Empty;
				if (OSUtils.IsWindows)
				{
					IDeviceNodeInfo adbInterfaceNode = info.FindExpectInterface();
					if (adbInterfaceNode != null)
					{
						interfaceSN = adbInterfaceNode.SerialNumber;
						if (!string.IsNullOrEmpty(interfaceSN))
						{
							// Removing '&' gives the interface serial the form used in the third
							// match rule below.
							interfaceSN = interfaceSN.Replace("&", string.Empty);
						}
					}
				}

				string psn = info.PSN;
				int psnLength = psn == null ? 0 : psn.Length;
				bool hasChanged = false;

				AdbHelper.StartADB(this);

				string[] devices = AdbHelper.GetDevices(this);

				foreach (string device in devices)
				{
					if (!string.IsNullOrEmpty(device))
					{
						// A listed serial matches if any of these holds, ignoring case. It equals
						// PSN. It equals PSN followed by VID and PID as four-digit lowercase hex;
						// for example, PSN "X1", VID 0x1234 and PID 0xab give "X1123400ab". It
						// equals VID and PID hex followed by the interface serial. PSN is empty
						// and the serial is "?". Or PSN is longer than two characters and starts
						// the serial.
						if (string.Compare(device, psn, true) == 0 ||
							(string.Compare(device, psn + string.Format("{0:x4}{1:x4}", node.VID, node.PID), true) == 0) ||
							(string.Compare(device, string.Format("{0:x4}{1:x4}{2}", node.VID, node.PID, interfaceSN), true) == 0) ||
							 (psnLength == 0 && device == "?" || psnLength > 2 && device.Length >= psnLength && string.Compare(device.Substring(0, psnLength), psn.Substring(0, psnLength), true) == 0)) //地址也是从000000长到f123456这样，所以需要判断psnLength
						{
							hasChanged = true;
							result = true;
							info.PSN = device;
							break;
						}
					}
				}

				// Second pass: each device's serial number is queried with a 10000 timeout and
				// compared with OriginalPSN. After one device reports a state other than Device,
				// state queries stop.
				if (!hasChanged)
				{
					bool justNeedCheckOnline = true;
					foreach (string device in devices)
					{
						if (!string.IsNullOrEmpty(device))
						{
							string sn;
							if (AdbHelper.GetDeviceSerialNo(this, device, 10000, out sn) && string.Equals(sn, info.OriginalPSN, StringComparison.OrdinalIgnoreCase))
							{
								info.PSN = device;
								result = true;
								break;
							}
							else if (justNeedCheckOnline)
							{
								if (AdbHelper.GetDeviceState(this, device) != AndroidDeviceStatus.Device)
								{
									justNeedCheckOnline = false;
								}
							}
						}
					}
				}
			}
			catch (Exception exp)
			{
				// An exception is logged and not rethrown. The result stays false unless a match
				// was stored before the exception.
				Loger.Write("FixPSN Error: ", exp);
			}
			finally
			{
				fixingPSN = false;
			}

			return result;
		}
	}
}
