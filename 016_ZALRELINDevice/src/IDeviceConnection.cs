using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Connection to a mobile device. BeginConnect brings it up step by step (raising
	/// ConnectStepChanged for steps that need the user), DisConnected is raised when it goes away.
	/// </summary>
	public interface IDeviceConnection
	{
		/// <summary>
		/// What is known of the device before it is connected
		/// </summary>
		IDeviceBaseInfo DeviceInfo { get; }

		DeviceConnectionMode Mode { get; }

		/// <summary>
		/// Check what is ready for connecting (driver, settings ...) without connecting
		/// </summary>
		DeviceConnectPrepareStatus ConnectPrepareCheck();

		DeviceConnectionStatus Status { get; }

		/// <summary>
		/// Last guide shown to the user for this connection; the UI sets it to avoid showing it twice.
		/// </summary>
		DeviceConnectionTipStatus TipStatus { get; set; }

		/// <summary>
		/// Whether the connection is up
		/// </summary>
		bool IsOnline { get; }

		/// <summary>
		/// Start connecting up to toStatus; wndOwner is the window that owns any prompt.
		/// </summary>
		IAsyncTask BeginConnect(DeviceConnectionToStatus toStatus, IntPtr wndOwner);

		IAsyncTask BeginConnect(DeviceConnectionToStatus toStatus, IntPtr wndOwner, ConnectionOptions options, SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Stop a running BeginConnect
		/// </summary>
		void CancelConnect();

		/// <summary>
		/// Ask the device again to authorise this computer
		/// </summary>
		IAsyncTask RetryAuth(SyncCompletedHandler completed, object userState);

		/// <summary>
		/// Raised when a connect attempt starts
		/// </summary>
		event DeviceConnectingEventHandler BeginConnected;

		/// <summary>
		/// Raised when a connect attempt ends, connected or not
		/// </summary>
		event DeviceConnectingEventHandler EndConnected;

		event ConnectionStepChangedEventHandler ConnectStepChanged;

		/// <summary>
		/// Raised when the connection is up
		/// </summary>
		event EventHandler Connected;

		event EventHandler DisConnected;
	}
}
