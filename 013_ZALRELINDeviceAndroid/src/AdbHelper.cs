/*
 * Runs adb commands as ADBCmdRequestTask instances, either started and handed back to the caller
 * or executed synchronously through an optional parent task, with output and error text joined
 * into one string. On top of that path sit parsers for the device list, device states and getprop
 * output, a package check, and a classifier that turns known error phrases in adb output into the
 * exception types. Forward searches for a usable local port under one shared lock. The rest stops
 * the adb server and, on Windows, kills adb-related processes found by name, listening port or
 * command line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

using ZALRELIN.Common;
using ZALRELIN.Device;
using ZALRELIN.Device.Interop;

namespace ZALRELIN.Device.Android
{	
	public static class AdbHelper
	{
		/// <summary>
		/// Held for the whole of Forward(ref int ...), so the list check, port probe and forward
		/// command of one caller never interleave with another caller's port choice.
		/// </summary>
		private static readonly object bindPortSyncObject = new object();

		public static IAsyncTask Execute(string cmd, string deviceSn, SyncCompletedHandler completed, object userState)
		{
			// The task is started without waiting; the caller learns the outcome through the
			// handler or the returned task.
			var task = GetExecuteTask(cmd, deviceSn, completed, userState);
			task.Start();
			return task;
		}

		public static IAsyncTask Execute(string cmd, string deviceSn, bool autoSwitchPort, SyncCompletedHandler completed, object userState)
		{
			var task = GetExecuteTask(cmd, deviceSn, completed, userState);
			task.Start();
			return task;
		}

		/// <summary>
		/// Returned unstarted, so the caller decides when and how it runs.
		/// </summary>
		public static AsyncTask GetExecuteTask(string cmd, string deviceSn, SyncCompletedHandler completed, object userState)
		{
			var task = new ADBCmdRequestTask(deviceSn, cmd, completed, userState);
			return task;
		}

		/// <summary>
		/// No timeout (-1): blocks until the command finishes. Returns whether the task completed
		/// successfully and hands back its combined text.
		/// </summary>
		public static bool Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn, out string resultStr)
		{
			return Execute(parentTask, cmd, deviceSn, -1, out resultStr);
		}

		private static bool Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn, int milliseconds, out string resultStr)
		{
			return Execute(parentTask, cmd, deviceSn, null, null, milliseconds, out resultStr);
		}

		private static bool Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn, SyncCompletedHandler completed,
		                            object userState, out string resultStr)
		{
			return Execute(parentTask, cmd, deviceSn, -1, out resultStr);
		}

		/// <summary>
		/// With a parent task, the parent either waits a bounded time or runs the child to
		/// completion. Without one, a positive timeout starts the task asynchronously and anything
		/// else runs it in-line. The return value is read from task.IsSuccessCompleted at the end,
		/// not from the start or run call.
		/// </summary>
		private static bool Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn, SyncCompletedHandler completed, 
		                            object userState, int milliseconds, out string resultStr)
		{
			// Stays empty when the wait yields nothing or the task was cancelled.
			resultStr = string.Empty;

			var task = new ADBCmdRequestTask(deviceSn, cmd, completed, userState);
			bool result;

			if (parentTask != null)
			{
				if (milliseconds > 0)
				{
					result = parentTask.WaitTaskDone(task, milliseconds, 0d);
				}
				else
				{
					result = parentTask.ExecuteTask(task, 0d);
				}
			}
			else
			{
				if (milliseconds > 0)
				{
					result = task.Start();
				}
				else
				{
					result = task.Run();
				}
			}

			// On failure the error text follows the output: output "x" with error "y" gives "x", a
			// newline, then "y"; empty output gives "y" alone.
			var args = task.WaitResult(milliseconds);
			if (args != null && !args.Cancelled)
			{
				resultStr = args.Result as string;
				if (!args.IsSuccessCompleted)
				{
					if (string.IsNullOrEmpty(resultStr))
					{
						resultStr = args.ErrorText;
					}
					else if (!string.IsNullOrEmpty(args.ErrorText))
					{
						resultStr += Environment.NewLine + args.ErrorText;
					}
				}
			}

			// Only a timed run whose start or wait reported false is cancelled, so an overrunning
			// command is not left running.
			if (!result)
			{
				if (milliseconds > 0)
				{
					task.Cancel();
				}
			}

			result = task.IsSuccessCompleted;
			return result;
		}
        
		/// <summary>
		/// Matches one line of "adb devices" output. Group 1 is the serial (letters, digits, '?',
		/// '_', '-', optionally a second part after a space that may hold dots, optionally
		/// ":port"), then whitespace and one of the listed states, then optional product, model and
		/// device fields from the long listing. For "emulator-5554&lt;tab&gt;device", group 1 is
		/// "emulator-5554".
		/// </summary>
		private const string RE_DEVICELIST_INFO = @"^([\?A-Za-z0-9_-]+(?:\s?[\?\.A-Za-z0-9_-]+)?(?:\:\d{1,})?)\s+(device|offline|unknown|unauthorized|auth|offline:wait_for_authorization|bootloader|fastboot|recovery|download)(?:\s+product:([\S]+)\s+model\:([\S]+)\s+device\:([\S]+))?$";
        
		/// <summary>
		/// The header "List of devices attached" never matches, because "devices attached" is not
		/// one of the states followed by end of line.
		/// </summary>
		public static string[] GetDevices(IAsyncTaskExecution parentTask)
		{
			var list = new Dictionary<string, string>();

			string resultStr;
			// A failed command gives an empty array, not null.
			bool result = Execute(parentTask, "devices", string.Empty, null, null, -1, out resultStr);
			if (!result)
			{
				return new string[0];
			}

			string[] lines = resultStr.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string line in lines)
			{
				var regex = new Regex(RE_DEVICELIST_INFO, RegexOptions.IgnoreCase | RegexOptions.Compiled);
				var match = regex.Match(line);
				if (match.Success)
				{
					string sn = match.Groups[1].Value;
					// A serial listed more than once is kept once.
					if (!list.ContainsKey(sn))
					{
						list.Add(sn, null);
					}
				}
			}

			{
				var results = new string[list.Count];
				list.Keys.CopyTo(results, 0);
				return results;
			}
		}
		
		/// <summary>
		/// Returns the lower-cased state of the serial that matches case-insensitively, or an empty
		/// string when the command fails or the serial is absent. Only lines with exactly two
		/// tab-separated fields are read. If a serial appears twice, the later line wins.
		/// </summary>
		public static string GetDeviceStateStr(IAsyncTaskExecution parentTask, string deviceSn)
		{
			string status = string.Empty;
			string resultStr;
			bool result = Execute(parentTask, "devices", string.Empty, null, null, out resultStr);
			if (result && !string.IsNullOrEmpty(resultStr))
			{
				var lines = resultStr.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string line in lines)
				{
					var items = line.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
					if (items.Length == 2)
					{
						string sn = items[0];
						string msg = items[1];
						if (string.Equals(sn, deviceSn, StringComparison.CurrentCultureIgnoreCase))
						{
							status = msg.ToLower();
						}
					}
				}
			}
			return status;
		}

		public static AndroidDeviceStatus GetDeviceState(IAsyncTaskExecution parentTask, string deviceSN)
		{
			var state = GetDeviceStateStr(parentTask, deviceSN);
			return GetDeviceState(state);
		}

		/// <summary>
		/// Null or empty text gives None and unlisted text gives Unknown. For example,
		/// "unauthorized" gives Auth and "bootloader" gives Fastboot.
		/// </summary>
		public static AndroidDeviceStatus GetDeviceState(string state)
		{
			if (string.IsNullOrEmpty(state))
			{
			    return AndroidDeviceStatus.None;
			}

			switch (state.ToLower())
			{
			    case "device":
			        return AndroidDeviceStatus.Device;

			    case "device unauthorized.":
			    case "unauthorized":
			    case "auth":
			    case "offline:wait_for_authorization":
			        return AndroidDeviceStatus.Auth;

				case "recovery":
					return AndroidDeviceStatus.Recovery;

			    case "bootloader":
			    case "fastboot":
			        return AndroidDeviceStatus.Fastboot;

			    // When the recorded adb server version is 31, "offline" is reported as Auth rather
			    // than Offline.
			    case "offline":
			        if (ADBTransport.AdbServerVersion == 31)
			            return AndroidDeviceStatus.Auth;
			        else
			            return AndroidDeviceStatus.Offline;

			    case "download":
			        return AndroidDeviceStatus.Download;

			    default:
			        return AndroidDeviceStatus.Unknown;
			}
		}

		/// <summary>
		/// Wraps the argument in single quotes for the device shell and turns each embedded quote
		/// into '\'' (close, escaped quote, reopen), so it's becomes 'it'\''s'. Null or empty input
		/// is returned unchanged.
		/// </summary>
		private static string QuoteShellArg(string arg)
		{
			if (string.IsNullOrEmpty(arg))
			{
				return arg;
			}
			return "'" + arg.Replace("'", "'\\''") + "'";
		}

		/// <summary>
		/// Sends the name as the pm filter, then needs a "package:name" line whose part after ':'
		/// equals the name exactly. Any other package line returned by the filter does not count.
		/// </summary>
		public static bool IsPackageExist(IAsyncTaskExecution parentTask, string deviceSn, string packagename)
		{
			string resultStr;
			var strCmd = string.Format("shell pm list package {0}", QuoteShellArg(packagename));
			bool result = Execute(parentTask, strCmd, deviceSn, out resultStr);
			if (result && !string.IsNullOrEmpty(resultStr))
			{
				var lines = resultStr.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string line in lines)
				{
					var items = line.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
					if (items.Length == 2 && items[1].Equals(packagename))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Runs its own ADBGetPackageVersionTask through WaitDone. If the task fails, or reading
		/// its properties throws, the outputs stay empty and 0 and the method returns false.
		/// </summary>
		public static bool GetPackageVersion(IAsyncTaskExecution parentTask, string deviceSn, string package,
		                                     out string versionName, out int versionCode)
		{
			versionCode = 0;
			versionName = string.Empty;
			var task = new ADBGetPackageVersionTask(deviceSn, package, null, null);
			var result = task.WaitDone();
		    if (result)
			{
				try
				{
					versionName = task.VersionName;
					versionCode = task.VersionCode;
					return true;
				}
				catch
				{
				}
			}
			return false;
		}

		/// <summary>
		/// Parses lines of the form "[key]: [value]". Splitting on "]: [" and trimming the brackets
		/// and a trailing '\r' turns "[ro.build.version.sdk]: [30]" into key ro.build.version.sdk
		/// and value 30. Lines that split into other than two parts, empty keys or values, and
		/// repeated keys (the first is kept) are skipped. Any exception is traced and the entries
		/// read so far are returned.
		/// </summary>
		public static IDictionary<string, string> GetDeviceProps(IAsyncTaskExecution parentTask, string deviceSn)
		{
			var dict = new Dictionary<string, string>();
			try
			{
				string resultStr;
				bool result = Execute(parentTask, "shell getprop", deviceSn, out resultStr);
				if (result && !string.IsNullOrEmpty(resultStr))
				{
					string[] lines = resultStr.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (var line in lines)
					{
						string[] items = line.Split(new[] { "]: [" }, StringSplitOptions.None);
						if (items.Length == 2)
						{
                            string key = items[0].TrimStart('[');
                            string value = items[1].TrimEnd('\r', ']');
							if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value) && !dict.ContainsKey(key))
							{
								dict.Add(key, value);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Get Device Props Error: " + ex.Message);
			}
			return dict;
		}

		/// <summary>
		/// If the first read fails and its output says "not running", the command is sent once more
		/// with the same timeout.
		/// </summary>
		public static bool GetDeviceProp(IAsyncTaskExecution parentTask, string deviceSn, string propName, int milliseconds, out string value)
		{
			string resultStr;
			string strCmd = "shell getprop " + QuoteShellArg(propName);
			bool result = Execute(parentTask, strCmd, deviceSn, milliseconds, out resultStr);

			string lowerResultStr = StringUtils.SafeToLower(resultStr);
		    if (!result && lowerResultStr.Contains("not running"))
			{
				result = Execute(parentTask, strCmd, deviceSn, milliseconds, out resultStr);
			}

			lowerResultStr = StringUtils.SafeToLower(resultStr);
			// The phrase checks run on the original text, not the lower-cased copy, so they match
			// case-sensitively.
			if (lowerResultStr != null)
			{
				if (resultStr.Contains("device unauthorized"))
				{
					throw new DeviceNeedAuthException();
				}
				if (resultStr.Contains("device offline auth"))
				{
					throw new DeviceNeedAuthException();
				}
				if (resultStr.Contains("device not found"))
				{
					throw new DeviceNotFoundException();
				}
			}
			// Only leading and trailing CR/LF are removed; the value keeps any other whitespace.
			value = resultStr.Trim('\r', '\n');
		    return result;
		}

		public static bool GetDeviceManufacturer(IAsyncTaskExecution parentTask, string deviceSN, int milliseconds, out string value)
		{
		    return GetDeviceProp(parentTask, deviceSN, "ro.product.manufacturer", milliseconds, out value);
		}

        public static bool GetDeviceManufacturer(IAsyncTaskExecution parentTask, string deviceSN, out string value)
        {
            return GetDeviceManufacturer(parentTask, deviceSN, -1, out value);
        }
        public static bool GetDeviceModel(IAsyncTaskExecution parentTask, string deviceSN, out string value)
        {
            return GetDeviceModel(parentTask, deviceSN, -1, out value);
        }

		/// <summary>
		/// Uses ro.config.marketing_name first. It falls back to ro.product.model when that read
		/// fails or comes back empty.
		/// </summary>
		public static bool GetDeviceModel(IAsyncTaskExecution parentTask, string deviceSN, int milliseconds, out string value)
		{
		    bool result = GetDeviceProp(parentTask, deviceSN, "ro.config.marketing_name", milliseconds, out value);
            if (!result || string.IsNullOrEmpty(value))
		    {
		        result = GetDeviceProp(parentTask, deviceSN, "ro.product.model", milliseconds, out value);
		    }
		    return result;
		}

		public static bool GetDeviceBuildVersion(IAsyncTaskExecution parentTask, string deviceSN, int milliseconds, out string value)
		{
            return GetDeviceProp(parentTask, deviceSN, "ro.build.version.release", milliseconds, out value);
		}

		public static bool GetDeviceBuildSdk(IAsyncTaskExecution parentTask, string deviceSN, int milliseconds, out string value)
		{
            return GetDeviceProp(parentTask, deviceSN, "ro.build.version.sdk", milliseconds, out value);
		}

		public static bool GetDeviceSerialNo(IAsyncTaskExecution parentTask, string deviceSN, int milliseconds, out string value)
		{
            return GetDeviceProp(parentTask, deviceSN, "ro.serialno", milliseconds, out value);
		}
		
		/// <summary>
		/// The command depends on the adb server version: above 32 it is "reconnect offline",
		/// otherwise "retry-auth". The task is returned unstarted.
		/// </summary>
		public static AsyncTask GetRetryAuthTask(string deviceSN, SyncCompletedHandler completed, object userState)
		{
			if (ADBTransport.AdbServerVersion > 32)
				return GetExecuteTask("reconnect offline", deviceSN, completed, userState);
			else
				return GetExecuteTask("retry-auth", deviceSN, completed, userState);
		}

		/// <summary>
		/// Always sends "retry-auth" and runs synchronously, whatever the server version.
		/// </summary>
		public static bool RetryAuth(IAsyncTaskExecution parentTask, string deviceSN)
		{
			string resultStr;
			return Execute(parentTask, "retry-auth", deviceSN, out resultStr);
		}

		/// <summary>
		/// Returns true whatever the kill and start commands report.
		/// </summary>
		public static bool RestartADB(IAsyncTaskExecution parentTask)
		{
			string resultStr;
			Execute(parentTask, "kill-server", null, out resultStr);
			StartADB(parentTask);
			return true;
		}

		public static void StartADB(IAsyncTaskExecution parentTask)
		{
			string resultStr;
			Execute(parentTask, "start-server", null, null, null, out resultStr);
		}

		/// <summary>
		/// Starts the server synchronously first, then returns the wait task unstarted.
		/// </summary>
		public static AsyncTask GetWaitForDevice(IAsyncTaskExecution parentTask, string deviceSN, SyncCompletedHandler completed,
		                                         object userState)
		{
			StartADB(parentTask);
			return GetExecuteTask("wait-for-device", deviceSN, completed, userState);
		}

		public static AsyncTask GetStatusWindowTask(IAsyncTaskExecution parentTask, string deviceSN, SyncCompletedHandler completed,
		                                            object userState)
		{
			StartADB(parentTask);
			return GetExecuteTask("status-window", deviceSN, completed, userState);
		}

		/// <summary>
		/// Runs cmd with no timeout. A failed run, or "error" anywhere in the lower-cased output,
		/// is checked in order for the auth, not-found, protocol-fault and missing-daemon phrases,
		/// and the first hit is thrown as its exception. Any other failure returns Error.
		/// </summary>
		public static StartUpResult StartUp(string cmd, string deviceSN, IAsyncTaskExecution parentTask)
		{
			const int milliseconds = -1;
			string resultStr;
			bool result = Execute(parentTask, cmd, deviceSN, milliseconds, out resultStr);

			resultStr = StringUtils.SafeToLower(resultStr);
			if (!result || resultStr.Contains("error"))
			{
				if (resultStr.Contains("device unauthorized"))
				{
					throw new DeviceNeedAuthException();
				}
				if (resultStr.Contains("device offline auth"))
				{
					throw new DeviceNeedAuthException();
				}
				if (resultStr.Contains("device not found"))
				{
					// For "error: device not found", the helper processes are killed before
					// DeviceNotFoundException is thrown.
					KillFENVILIAHelper();
					throw new DeviceNotFoundException();
				}
				if (resultStr.Contains("protocol fault"))
				{
					throw new ADBProtocolFaultException();
				}
				if (resultStr.Contains("does not exist"))
				{
					throw new DaemonNotExistsException();
				}
				return StartUpResult.Error;
			}
			return StartUpResult.Ok;
		}

		/// <summary>
		/// Same classification as StartUp, but with a 20 000 ms timeout, an "unknown command" check
		/// first and no protocol-fault case.
		/// </summary>
		public static StartUpResult Stop(string cmd, string deviceSN, IAsyncTaskExecution parentTask)
		{
			const int milliseconds = 20000;
			string resultStr;
			bool result = Execute(parentTask, cmd, deviceSN, milliseconds, out resultStr);

			resultStr = StringUtils.SafeToLower(resultStr);
			if (!result || resultStr.Contains("error"))
			{
				if (resultStr.Contains("unknown command"))
				{
					throw new UnknownCommandException();
				}
				if (resultStr.Contains("device unauthorized"))
				{
					throw new DeviceNeedAuthException();
				}
				if (resultStr.Contains("device offline auth"))
				{
					throw new DeviceNeedAuthException();
				}
				if (resultStr.Contains("device not found"))
				{
					KillFENVILIAHelper();
					throw new DeviceNotFoundException();
				}
				if (resultStr.Contains("does not exist"))
				{
					throw new DaemonNotExistsException();
				}
				return StartUpResult.Error;
			}
			return StartUpResult.Ok;
		}

		/// <summary>
		/// Scans upward from minPort to maxPort, excluding maxPort. Each probe re-reads the full
		/// system listener table. Throws ArgumentOutOfRangeException when no port is free.
		/// </summary>
		private static int GetFirstAvailablePort(int minPort, int maxPort)
		{
			for (int i = minPort; i < maxPort; i++)
			{
				if (PortIsAvailable(i))
				{
					return i;
				}
			}
			throw new ArgumentOutOfRangeException("Port");
		}

		/// <summary>
		/// Collects the ports of active TCP listeners, UDP listeners and the local ends of TCP
		/// connections. Duplicates are kept.
		/// </summary>
		private static IList PortIsUsed()
		{
			IPGlobalProperties ipg = IPGlobalProperties.GetIPGlobalProperties();
			IPEndPoint[] ipEndPoints = ipg.GetActiveTcpListeners();
			IPEndPoint[] ipEndPoints2 = ipg.GetActiveUdpListeners();
			TcpConnectionInformation[] tcpConnectionInformations = ipg.GetActiveTcpConnections();
			IList IntList = new ArrayList();

			foreach (IPEndPoint ipEndPoint in ipEndPoints)
			{
				IntList.Add(ipEndPoint.Port);
			}

			foreach (IPEndPoint ipEndPoint in ipEndPoints2)
			{
				IntList.Add(ipEndPoint.Port);
			}

			foreach (TcpConnectionInformation tcpConnectionInformation in tcpConnectionInformations)
			{
				IntList.Add(tcpConnectionInformation.LocalEndPoint.Port);
			}

			return IntList;
		}

		private static bool PortIsAvailable(int port)
		{
			bool result = true;
			IList PortList = PortIsUsed();
			foreach (int p in PortList)
			{
				if (p == port)
				{
					result = false;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Sets up a forward and writes the local port actually used back through localPort; 0 is
		/// first replaced by 7767. An existing matching entry in "forward --list" is re-issued and
		/// returns true at once. Otherwise, bind probes are tried, then an upward scan from
		/// localPort. Every stage stops when the parent task is cancelled.
		/// </summary>
		public static bool Forward(IAsyncTaskExecution parentTask, ref int localPort, int remotePort, string deviceSN)
		{
			bool result = false;
			lock (bindPortSyncObject)
			{
				if (localPort == 0)
				{
					localPort = 7767;
				}
				string resultStr;
				bool r = Execute(parentTask, "forward --list", deviceSN, out resultStr);
				if (r)
				{
					resultStr = resultStr.ToLower();
					var lines = resultStr.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string line in lines)
					{
						if (parentTask != null && parentTask.IsCancelled)
						{
							return false;
						}
						if (line == string.Format(NumberFormatInfo.InvariantInfo, "{0} tcp:{1} tcp:{2}", deviceSN, localPort, remotePort))
						{
							if (!Forward(parentTask, localPort, remotePort, deviceSN))
							{
								break;
							}
							return true;
						}
					}
				}
				int port = localPort;
				// The first pass probes localPort itself. Because port is reset to 0 after every
				// pass, later passes bind port 0, and the port the system assigns is read back
				// from LocalEndPoint. The socket is closed before the forward command is sent.
				for (int i = 0; i < 3 && (parentTask == null || !parentTask.IsCancelled); i++)
				{
					using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
					{
						try
						{
							socket.Bind(new IPEndPoint(IPAddress.Loopback, port));
							var ip = (IPEndPoint)socket.LocalEndPoint;
							port = ip.Port;
						}
						catch (Exception)
						{
							// A bind failure sets 0, so this pass sends no forward.
							port = 0;
						}
						socket.Close();
					}

					if (port != 0)
					{
						result = Forward(parentTask, port, remotePort, deviceSN);
						if (result)
						{
							localPort = port;
							break;
						}
					}
					port = 0;
				}

				if (!result)
				{
					port = localPort;
					do
					{
						// After a failed forward, the scan resumes one port higher.
						// GetFirstAvailablePort throws once no port below 65535 is free, and the
						// exception propagates out of Forward.
						port = GetFirstAvailablePort(port, 65535);
						result = Forward(parentTask, port, remotePort, deviceSN);
						if (result)
						{
							localPort = port;
						}
						else
						{
							port++;
						}
					} while (!result && (parentTask == null || !parentTask.IsCancelled));
				}
			}
			return result;
		}

		public static bool Forward(IAsyncTaskExecution parentTask, int remotePort, string deviceSN)
		{
			return Forward(parentTask, remotePort, remotePort, deviceSN);
		}

		/// <summary>
		/// Sends "forward tcp:L tcp:R" and traces the lower-cased output. On failure, the offline,
		/// not-found and unauthorized phrases each throw their exception; every other failure
		/// returns false.
		/// </summary>
		public static bool Forward(IAsyncTaskExecution parentTask, int localPort, int remotePort, string deviceSN)
		{
			string resultStr;
			string cmd = "forward tcp:" + localPort + " tcp:" + remotePort;
			bool result = Execute(parentTask, cmd, deviceSN, out resultStr);
			resultStr = resultStr.ToLower();
			Trace.WriteLine("ADB Forward : " + remotePort + " " + resultStr);
			if (!result)
			{
				if (resultStr.Contains("device offline"))
				{
					throw new AdbDeviceOfflineException();
				}
				if (resultStr.Contains("device not found"))
				{
					throw new DeviceNotFoundException();
				}
				if (resultStr.Contains("device unauthorized"))
				{
					throw new DeviceNeedAuthException();
				}

				if (resultStr.Contains("error:"))
					return false;
            }
            return result;
		}

		/// <summary>
		/// Removes the forward on localPort. The offline phrase throws and "error:" text returns
		/// false. A failure with neither phrase still returns true.
		/// </summary>
		public static bool UnForward(IAsyncTaskExecution parentTask, int localPort, string deviceSN)
		{
			string resultStr;
	        bool result =
	            Execute(parentTask, string.Format(NumberFormatInfo.InvariantInfo, "forward --remove tcp:{0}", localPort), deviceSN,
	                    out resultStr);
            if (!result)
			{
				resultStr = resultStr.ToLower();
				if (resultStr != null && resultStr.ToLower().Contains("device offline"))
				{
					throw new AdbDeviceOfflineException();
				}
				if (resultStr == null || resultStr.ToLower().Contains("error:"))
				{
					return false;
				}
			}
			return true;
		}

		public static bool KillADBServer(IAsyncTaskExecution parentTask)
		{
			string resultStr;
			return Execute(parentTask, "kill-server", string.Empty, out resultStr);
		}

		/// <summary>
		/// Asks the server to exit first, then kills leftover processes (Windows only).
		/// </summary>
		public static void KillAllAdbs(IAsyncTaskExecution parentTask)
		{
			KillADBServer(parentTask);
			KillADBProcess();
		}

		/// <summary>
		/// Kills every process that has either of the two fixed names.
		/// </summary>
		private static void KillFENVILIAHelper()
		{
			Process[] processes = Process.GetProcessesByName("norvitec2");
			foreach (Process p in processes)
				KillProcess(p, null);

			processes = Process.GetProcessesByName("norvitec_helper");
			foreach(Process p in processes)
				KillProcess(p, null);
		}

		/// <summary>
		/// On Windows the kill goes through DriverInstallerUtils; elsewhere Process.Kill is called
		/// directly.
		/// </summary>
		private static void KillProcess(Process process, string name)
		{
			if (OSUtils.IsWindows)
				DriverInstallerUtils.KillProcess(process, null);
			else
				process.Kill();
		}

		/// <summary>
		/// Strips trailing '&amp;', appends "&amp;exit" and runs the line through cmd.exe /C.
		/// Standard output is read to the end before the process exit is awaited, and only that
		/// output is returned.
		/// </summary>
		private static string RunCmd(string cmd)
		{
			cmd = cmd.Trim().TrimEnd('&') + "&exit";
			using (Process p = new Process())
			{
				p.StartInfo.FileName = "cmd.exe";
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.RedirectStandardInput = true;
				p.StartInfo.RedirectStandardOutput = true;
				p.StartInfo.RedirectStandardError = true;
				p.StartInfo.CreateNoWindow = true;
				p.StartInfo.Arguments = " /C " + cmd;
				p.Start();
				var strRst = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				p.Close();
				return strRst;
			}
		}

		/// <summary>
		/// Splits the netstat output on whitespace and takes the last token as the process ID,
		/// which is the last column of "netstat -ano". With several matching lines, only the last
		/// line's ID is used. A non-numeric token kills nothing.
		/// </summary>
		private static void KillAdbByPort(int port)
		{
			const string strFindPort = @"netstat -ano|findstr ";
			const string strFindFlag = @" |findstr LISTENING ";
			string strCommand = strFindPort + port + strFindFlag;
			string strRst = RunCmd(strCommand);
			string[] rstTemArray = strRst.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (rstTemArray.Length > 0)
			{
				int processID;
				bool isGetID = Int32.TryParse(rstTemArray[rstTemArray.Length - 1].Replace("\r", "").Replace("\n", ""), out processID);
				if (isGetID)
				{
					DriverInstallerUtils.KillProcess(processID);
				}
			}
		}
		
		/// <summary>
		/// Kills the helpers and the listener on port 5037, then every process with Id above 10
		/// that is named adb or passes IsAdbProcess. Access-denied errors (Win32 code 5) are
		/// skipped without tracing; other errors are traced with the process name.
		/// </summary>
		internal static void KillADBProcess()
		{
			if (OSUtils.IsWindows)
			{
				KillFENVILIAHelper();
				KillAdbByPort(5037);
				var processes = Process.GetProcesses();
				foreach (var process in processes)
				{
					var name = string.Empty;
					try
					{
						name = process.ProcessName;
						if (process.Id > 10 && !process.HasExited)
						{
							if (string.Equals(name, "adb", StringComparison.OrdinalIgnoreCase) || IsAdbProcess(process))
							{
                                KillProcess(process, null);
							}
						}
					}
					catch (Win32Exception ex)
					{
						if (ex.NativeErrorCode != 5)
							Trace.WriteLine(string.Format("Access process {0} Error:", name) + ex.Message);
					}
					catch (Exception ex)
					{
						Trace.WriteLine(string.Format("Access process {0} Error:", name) + ex.Message);
					}
				}
			}
		}

		private const string AdbForkServerCmdLine = "adb fork-server server";
		/// <summary>
		/// Reads the command line natively and trims spaces, ')' and '\' from both ends. It then
		/// compares the first characters, ignoring case, with the fork-server line, so "adb
		/// fork-server server extra" matches.
		/// </summary>
		private static bool IsAdbProcess(Process process)
		{
			string cmdline;
			if (OSUtils.IsWindows && NativeMethods.GetProcessCmdLine(process.Handle, out cmdline))
			{
				string trim = cmdline.Trim(' ', ')', '\\');
				trim = trim.Substring(0, Math.Min(trim.Length, AdbForkServerCmdLine.Length));

				if (string.Compare(trim, 0, AdbForkServerCmdLine, 0, AdbForkServerCmdLine.Length, true) == 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
