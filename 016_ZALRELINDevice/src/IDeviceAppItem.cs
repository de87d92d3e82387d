using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDeviceAppItem
	/// </summary>
	public interface IDeviceAppItem : IFileMedia, IIntIdKeyDataItem
	{
		/// <summary>
		/// Put file
		/// </summary>
		/// <param name="sourceStream">Source of file stream</param>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask Put(IFileProvider sourceStream, AppInstallMedia appInstallMedia, AppInstallOptions options, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Get app's package name
		/// </summary>
		string PackageName { get; }

		/// <summary>
		/// Get app's display name
		/// </summary>
		string DisplayName { get; }

		/// <summary>
		/// Get app's data path
		/// </summary>
		string DataPath { get; }

		/// <summary>
		/// Get app's version
		/// </summary>
		string Version { get; }

		/// <summary>
		/// Get app's version code
		/// </summary>
		int VersionCode { get; }

		/// <summary>
		/// Get app's cache size
		/// </summary>
		long CacheSize { get; }

		/// <summary>
		/// Get app's data size
		/// </summary>
		long DataSize { get; }

		/// <summary>
		/// Get app's memory size
		/// </summary>
		long Memory { get; }

		/// <summary>
		/// Check if system app
		/// </summary>
		bool IsSystem { get; }

		/// <summary>
		/// Check if support boot start
		/// </summary>
		bool IsBoot { get; }

		/// <summary>
		/// Get app's attributes
		/// </summary>
		AppAttributes AppAttributes { get; }

		/// <summary>
		/// Get app's permissions
		/// </summary>
		IDictionary<string, string> Permissions { get; }

		/// <summary>
		/// WiFi install completed event
		/// </summary>
		event EventHandler WiFiInstallCompleted;

		/// <summary>
		/// WiFi uninstall completed event
		/// </summary>
		event EventHandler WiFiUnInstallCompleted;
	}

	/// <summary>
	/// Error raised for failures of an app item operation; the message is the only payload it
	/// carries.
	/// </summary>
	public class DeviceAppItemException : Exception
	{
		/// <summary>
		/// The message is passed unchanged to the base Exception, so callers read it through
		/// Message.
		/// </summary>
		public DeviceAppItemException(string message) : base(message)
		{
		}
	}
}
