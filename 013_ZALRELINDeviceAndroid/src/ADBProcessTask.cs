/*
 * Runs the adb executable as a hidden child process, adding a "-s serial" prefix when a serial is
 * given. Execute either passes the task to a parent execution or starts it directly. It then waits
 * for the result with no time limit and returns the output text.
 */
using System;
using System.Diagnostics;
using ZALRELIN.Common;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
	/// <summary>
	/// 同步异步运作执行ADB命令
	/// </summary>
	public class ADBProcessTask : AsyncProcessTask
	{
		/// <param name="arguments">命令参数列表</param>
		public ADBProcessTask(string deviceSN, string arguments, string adbPath, SyncCompletedHandler completed, object userState)
			: base(GetStartInfo(deviceSN, arguments, adbPath), ExecuteWait.None, completed, userState)
		{
		}

		private static ProcessStartInfo GetStartInfo(string deviceSN, string arguments, string adbPath)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(adbPath, CombineArgument(deviceSN, arguments));
			startInfo.CreateNoWindow = true;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			startInfo.UseShellExecute = false;
			return startInfo;
		}

		/// <summary>
		/// For example, serial "abc" with arguments "shell ls" gives "-s abc shell ls". A null or
		/// empty serial leaves the arguments as they are.
		/// </summary>
		private static string CombineArgument(string deviceSN, string arguments)
		{
			if (!string.IsNullOrEmpty(deviceSN))
			{
				return string.Format("-s {0} ", deviceSN) + arguments;
			}
			return arguments;
		}

		public static string Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn, string adbPath, SyncCompletedHandler completed, object userState)
		{
			ADBProcessTask adbTask = new ADBProcessTask(deviceSn, cmd, adbPath, completed, userState);

			bool blResult;
			bool direct = true;
			if (parentTask != null)
			{
				blResult = parentTask.ExecuteTask(adbTask);
			}
			else
			{
				blResult = adbTask.Start(direct);
			}

			if (blResult)
			{
				// The wait uses -1. The returned text is the result string, followed by a newline
				// and the error text when there is any. Null is returned when the task did not
				// start or no result arrived.
				IAsyncTaskCompletedEventArgs cmdResult = adbTask.WaitResult(-1);
				if (cmdResult != null)
				{
					string returnValue = cmdResult.Result as string;
					if (!string.IsNullOrEmpty(cmdResult.ErrorText))
					{
						returnValue = returnValue + Environment.NewLine + cmdResult.ErrorText;
					}
					return returnValue;
				}
			}
			return null;
		}
	}
}
