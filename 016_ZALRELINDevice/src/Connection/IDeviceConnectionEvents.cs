using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Events of a connection besides those of IDeviceConnection
	/// </summary>
	public interface IDeviceConnectionEvents
	{
		/// <summary>
		/// Raised when the device went away (unplugged, ejected, disconnected from the network)
		/// </summary>
		event EventHandler Losted;

		/// <summary>
		/// Raised before the device is shut down or restarted; Cancel stops it
		/// </summary>
		event System.EventHandler<DeviceShutdownEventArgs> Shutdowning;

		/// <summary>
		/// Raised when listening on the network was started or stopped
		/// </summary>
		event EventHandler TcpListenChanged;

		/// <summary>
		/// Raised in the connect task once the device is ready, to open the session
		/// </summary>
		event DeviceConnectionEventHandler FinalConnection;
	}

	/// <summary>
	/// Holds back connection events, e.g. while the device restarts on purpose
	/// </summary>
	public interface IDeviceConnectionEventsPreventing
	{
		PreventingEvents PreventingEvents { get; }

		void BeginPreventEvents(PreventingEvents events);

		/// <summary>
		/// Stops holding back; raiseHeld raises the events that were held back meanwhile.
		/// </summary>
		void EndPreventEvents(bool raiseHeld);
	}

	/// <summary>
	/// Holds back shutdowns and restarts of the device, recording the last one asked for
	/// </summary>
	public interface IDeviceConnectionRebootPreventing
	{
		bool RebootPreventing { get; set; }

		/// <summary>
		/// The shutdown asked for while prevented, or null
		/// </summary>
		DeviceShutdownKind? PreventedReboot { get; }
	}
}
