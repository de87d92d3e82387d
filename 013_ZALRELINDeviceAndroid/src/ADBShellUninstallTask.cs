/*
 * Uninstalls an Android package by sending a "pm uninstall" shell request over the ADB transport
 * and reading its text output. Progress is reported in steps, and the transport is closed in a
 * finally block. Success or failure is decided only from the output lines. A "success" line
 * returns true. A "failure [...]" line is turned into an error code and error text.
 */
using System;
using ZALRELIN.Device;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Android
{
	internal class ADBShellUninstallTask : ADBTransportTask
	{
		private string packageName;
		private AndroidAppUninstallOptions options;

		public ADBShellUninstallTask(string deviceSn, string packageName, AndroidAppUninstallOptions options, SyncCompletedHandler completed, object userState)
			: base(deviceSn, completed, userState)
		{
			this.packageName = packageName;
			this.options = options;
		}

		protected override bool OnWork(object workUserState)
		{
			bool blResult = false;

			if (transport.Connect(false, true))
			{
				try
				{
					OnStepChanged(0.1);

					//pm uninstall [-k] <PACKAGE>

					//Command is "pm uninstall [flags] packageName
					//[flags] can only be "-k", which means "keep the data and cache directories around after package removal.

					System.Text.StringBuilder request = new System.Text.StringBuilder();

					request.Append("shell:pm uninstall");
					// KeepData adds "-k", so the package's data and cache directories stay on the
					// device.
					if ((options & AndroidAppUninstallOptions.KeepData) == AndroidAppUninstallOptions.KeepData)
					{
						request.Append(" -k");
					}

					request.AppendFormat(" {0}", ShellPathEscape(packageName));

					if (transport.SendRequest(request.ToString()))
					{
						OnStepChanged(0.1);
						blResult = transport.ReadAndDump(OnNewOutputLine);

						OnStepChanged(0.8);

						// The value returned by ReadAndDump is overwritten here. Only the output
						// text below decides the result.
						blResult = false;
						string output = Output.ToLower();
						if (output != null)
						{
							Loger.WriteLine("ADB uninstall App: " + output, LogLevel.Info);

							//错误的设备SN，出错信息输出如下：
							//device offline
							//device not found
							//device not found

							output = output.ToLower();
							if (output.Contains("device offline"))
							{
								ErrorCode = (int)AndroidAppUninstallErrorCode.DeviceOffline;
								ErrorText = "device offline";
								return false;
							}
							if (output.Contains("device not found"))
							{
								ErrorCode = (int)AndroidAppUninstallErrorCode.DeviceNotFound;
								ErrorText = "device not found";
								return false;
							}
						}

						// The output was lowercased above, so the "failure " test matches output
						// in any case. The "success" test also ignores case.
						string[] sList = output.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
						foreach (string s in sList)
						{
							if (s.StartsWith("success", StringComparison.CurrentCultureIgnoreCase))
							{
								return true;
							}
							else if (s.StartsWith("failure "))
							{
								// For example, "failure [not_installed]" gives ErrorText "not
								// installed" and error "notinstalled". That string is parsed
								// case-insensitively against the AndroidAppUninstallErrorCode
								// names, and Unknown is used when no name matches. The loop stops
								// at the first failure line, and the method then returns false.
								string error = s.Substring("failure ".Length).TrimStart('[').TrimEnd(']', '\r');
								ErrorText = error.Replace('_', ' ');
								if (!string.IsNullOrEmpty(error))
								{
									//移除无用前缀
									if (error.StartsWith("UNINSTALL_", StringComparison.InvariantCultureIgnoreCase))
									{
										error = error.Substring("UNINSTALL_".Length);
									}

									error = error.Replace("_", "");
								}

								try
								{
									ErrorCode = (int)Enum.Parse(typeof(AndroidAppUninstallErrorCode), error, true);
									break;
								}
								catch
								{
									ErrorCode = (int)AndroidAppUninstallErrorCode.Unknown;
									break;
								}
							} //end if
						} //end foreach
					} //end if
				}
				finally
				{
					transport.Close();
				}
			} //end if

			return blResult;
		}
	}
}
