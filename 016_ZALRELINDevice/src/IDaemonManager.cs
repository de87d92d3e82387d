using System;
using System.Security.Authentication;

namespace ZALRELIN.Device
{
	/// <summary>
	/// IDaemonManager
	/// </summary>
	public interface IDaemonManager : IMobileReadSync
	{
		/// <summary>
		/// Package name
		/// </summary>
		string PackageName { get; }

		/// <summary>
		/// Version
		/// </summary>
		string Version { get; }

		/// <summary>
		/// Check if daemon exists
		/// </summary>
		bool Exists { get; }

		/// <summary>
		/// Check if current user has root power
		/// </summary>
		bool HasRootPower { get; }

		/// <summary>
		/// Start daemon
		/// </summary>
		/// <param name="completed">AsyncTask that completed</param>
		/// <param name="userState">Custom data</param>
		IAsyncTask Start(SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Stop daemon
		/// </summary>
		/// <param name="completed"></param>
		/// <param name="userState"></param>
		IAsyncTask Stop(SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Install daemon
		/// </summary>
		/// <param name="completed"></param>
		/// <param name="userState"></param>
		IAsyncTask Install(IFileProvider source, AppInstallOptions options, SyncCompletedHandler completed, object userState);
	
		/// <summary>
		/// Uninstall daemon
		/// </summary>
		/// <param name="completed"></param>
		/// <param name="userState"></param>
		IAsyncTask UnInstall(AppUninstallOptions options, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Check update daemon start
		/// </summary>
		/// <param name="completed"></param>
		/// <param name="userState"></param>
		IAsyncTask CheckUpdateDaemon(SyncCompletedHandler completed, object userState);

		/// <summary>
		/// ElevationRootConfirmation event is the event that indicates the current installation location, check whether the execution privileges should be improved if a confirmation prompt is received. When receiving notification, you can Response Confirm method to determine whether to elevate permissions
		/// </summary>
		event EventHandler ElevationRootConfirm;
	}
}
