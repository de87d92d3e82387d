/*
 * Runs fastboot commands as FastbootProcessTask instances, either started and returned at once or
 * executed synchronously, through a parent task when one is given and directly otherwise. Only the
 * synchronous Execute overloads return text; the other methods hand back tasks for the caller to
 * run.
 */
using System;

using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
	public static class FastbootHelper
	{
		public static IAsyncTask Execute(string cmd, string deviceSn, SyncCompletedHandler completed, object userState)
		{
			var task = GetExecuteTask(cmd, deviceSn, completed, userState);
			task.Start();
			return task;
		}

		public static AsyncProcessTask GetExecuteTask(string cmd, string deviceSn, SyncCompletedHandler completed, object userState)
		{
			var task = new FastbootProcessTask(deviceSn, cmd, completed, userState);
			return task;
		}

		public static string Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn)
		{
			return Execute(parentTask, cmd, deviceSn, null, null);
		}

		/// <summary>
		/// Returns null when the task cannot be run or yields no result. Otherwise it returns the
		/// output, with any error text added after a newline, even when the command itself reported
		/// failure.
		/// </summary>
		public static string Execute(IAsyncTaskExecution parentTask, string cmd, string deviceSn, SyncCompletedHandler completed, object userState)
		{
			var task = new FastbootProcessTask(deviceSn, cmd, completed, userState);

			bool result;
			if (parentTask != null)
			{
				result = parentTask.ExecuteTask(task);
			}
            else
			{
				result = task.Run();
			}

			if (result)
			{
				var args = task.WaitResult(-1);
				if (args != null)
				{
					string output = args.Result as string;
					if (!string.IsNullOrEmpty(args.ErrorText))
					{
						output += Environment.NewLine + args.ErrorText;
					}
					return output;
				}
			}

		    return null;
		}
		
		/// <summary>
		/// The wait task is returned unstarted, and no server start precedes it.
		/// </summary>
		public static AsyncProcessTask GetWaitForDevice(IAsyncTaskExecution parentTask, string deviceSN, SyncCompletedHandler completed, object userState)
		{
			return GetExecuteTask("wait-for-device", deviceSN, completed, userState);
		}

		public static AsyncProcessTask GetStatusWindowTask(IAsyncTaskExecution parentTask, string deviceSN, SyncCompletedHandler completed, object userState)
		{
			return GetExecuteTask("status-window", deviceSN, completed, userState);
		}
	}
}
