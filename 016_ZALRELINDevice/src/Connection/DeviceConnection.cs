using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Net;
using ZALRELIN.Device.Connection;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Base of the connections. BeginConnect runs DoConnect as an AsyncTask; the default DoConnect
	/// raises BeginConnected and the StartConnect step, waits in DoWaitReady, lets the FinalConnection
	/// handlers open the session, then raises Connected (when online) and EndConnected. Steps that
	/// the connect task or its children announce are passed on as ConnectStepChanged when their name
	/// or value is a ConnectionStep.
	/// </summary>
	public class DeviceConnection : IDeviceConnection, IDisposable, IServiceContainer, IServiceProvider, IDeviceConnectionEvents, IDeviceConnectionEventsPreventing, IDeviceConnectionRebootPreventing
	{
		private readonly object sync = new object();
		private readonly DeviceBaseInfo deviceInfo;
		private readonly DeviceConnectionMode mode;
		private readonly ServiceContainer services = new ServiceContainer();
		private readonly List<KeyValuePair<PreventingEvents, EventArgs>> heldEvents = new List<KeyValuePair<PreventingEvents, EventArgs>>();
		private volatile DeviceConnectionStatus status = DeviceConnectionStatus.Offline;
		private AsyncTask connectTask;
		private PreventingEvents preventing;
		private bool disposed;

		protected DeviceConnection(DeviceBaseInfo baseInfo, DeviceConnectionMode mode)
		{
			this.deviceInfo = baseInfo;
			this.mode = mode;
		}

		#region State

		public DeviceBaseInfo DeviceInfo
		{
			get { return deviceInfo; }
		}

		IDeviceBaseInfo IDeviceConnection.DeviceInfo
		{
			get { return deviceInfo; }
		}

		public DeviceConnectionMode Mode
		{
			get { return mode; }
		}

		public DeviceConnectionStatus Status
		{
			get { return status; }
			protected internal set { status = value; }
		}

		public DeviceConnectionTipStatus TipStatus { get; set; }

		public bool IsOnline
		{
			get { return status == DeviceConnectionStatus.Online; }
		}

		/// <summary>
		/// How long the waits of a connect attempt may last
		/// </summary>
		private static readonly TimeSpan ConnectTimeout = TimeSpan.FromMinutes(2);

		/// <summary>
		/// Bytes per second the device is read / written at, for time estimates
		/// </summary>
		public virtual double ReadTransferRate
		{
			get { return 1 << 20; }
		}

		public virtual double WriteTransferRate
		{
			get { return 1 << 20; }
		}

		public virtual DeviceConnectPrepareStatus ConnectPrepareCheck()
		{
			return DeviceConnectPrepareStatus.AllPassed;
		}

		/// <summary>
		/// Whether a wait that has run workingTime has lasted too long
		/// </summary>
		public virtual bool CheckIsTimeout(TimeSpan workingTime, ConnectionOptions options)
		{
			return workingTime > ConnectTimeout;
		}

		#endregion

		#region Connect

		public IAsyncTask BeginConnect(DeviceConnectionToStatus toStatus, IntPtr wndOwner)
		{
			return BeginConnect(toStatus, wndOwner, ConnectionOptions.None, null, null);
		}

		/// <summary>
		/// Starts a connect task; while one runs, it is returned instead (completed is then added to it).
		/// </summary>
		public IAsyncTask BeginConnect(DeviceConnectionToStatus toStatus, IntPtr wndOwner, ConnectionOptions options, SyncCompletedHandler completed, object userState)
		{
			AsyncTask task;
			lock (sync)
			{
				if (connectTask != null && !connectTask.IsCompleted)
				{
					if (completed != null)
					{
						connectTask.Completed += completed;
					}
					return connectTask;
				}
				task = AsyncTask.NewTask("Connect", t => DoConnect(t, toStatus, wndOwner, options), completed, userState);
				task.StepChanged += OnConnectTaskStepChanged;
				connectTask = task;
			}
			task.Start();
			return task;
		}

		public void CancelConnect()
		{
			AsyncTask task = connectTask;
			if (task != null)
			{
				task.Cancel();
			}
		}

		/// <summary>
		/// The connect steps; subclasses that override it raise the connect events themselves.
		/// </summary>
		protected virtual bool DoConnect(IAsyncTaskExecution parentTask, DeviceConnectionToStatus toStatus, IntPtr wndOwner, ConnectionOptions options)
		{
			if (IsOnline)
			{
				return true;
			}
			Status = DeviceConnectionStatus.Connecting;
			OnBeginConnected(new DeviceConnectingEventArgs(parentTask, Status, parentTask.IsCancelled));
			bool result = false;
			try
			{
				parentTask.OnStepChanging(ConnectionStep.StartConnect.ToString(), ConnectionStep.StartConnect);
				WaitReadyState expect = toStatus == DeviceConnectionToStatus.PrepareDataport ? WaitReadyState.Booted : WaitReadyState.ReadyToCommand;
				result = DoWaitReady(parentTask, expect, wndOwner, options) && !parentTask.IsCancelled;
				if (result && toStatus != DeviceConnectionToStatus.PrepareDataport)
				{
					DeviceConnectionEventArgs e = new DeviceConnectionEventArgs(parentTask, DeviceConnectionStatus.Online);
					DeviceConnectionEventHandler handler = FinalConnection;
					if (handler != null)
					{
						e.Status = DeviceConnectionStatus.Ready;
						handler(this, e);
					}
					result = e.Status == DeviceConnectionStatus.Online && !parentTask.IsCancelled;
				}
			}
			catch (Exception error)
			{
				Trace.WriteLine("Connect " + deviceInfo.Id + " failed: " + error);
				result = false;
			}
			finally
			{
				if (result)
				{
					Status = DeviceConnectionStatus.Online;
				}
				else if (parentTask.IsCancelled)
				{
					Status = DeviceConnectionStatus.Offline;
				}
				else if (IsPassingStatus(Status))
				{
					// A status that says why (NeedAuth, NeedReplug ...) is kept.
					Status = DeviceConnectionStatus.ConnectFailed;
				}
				DeviceConnectingEventArgs args = new DeviceConnectingEventArgs(parentTask, Status, parentTask.IsCancelled);
				if (result)
				{
					OnConnected(args);
				}
				OnEndConnected(args);
			}
			return result;
		}

		private static bool IsPassingStatus(DeviceConnectionStatus value)
		{
			switch (value)
			{
				case DeviceConnectionStatus.Offline:
				case DeviceConnectionStatus.Opened:
				case DeviceConnectionStatus.Connecting:
				case DeviceConnectionStatus.Negotiating:
				case DeviceConnectionStatus.Ready:
				case DeviceConnectionStatus.Online:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Waits until the device is in expectState; the base has nothing to wait for.
		/// </summary>
		protected virtual bool DoWaitReady(IAsyncTaskExecution task, WaitReadyState expectState, IntPtr wndOwner, ConnectionOptions options)
		{
			return true;
		}

		private void OnConnectTaskStepChanged(object sender, IAsyncTaskStepEventArgs e)
		{
			ConnectionStep step;
			if (TryGetStep(e.Name, e.Value, out step))
			{
				OnConnectStepChanged(new ConnectionStepChangedEventArgs(step, e.Name, e.ValueName));
			}
		}

		/// <summary>
		/// The step a task step stands for: its value when that is a ConnectionStep, else its name
		/// when that names one.
		/// </summary>
		internal static bool TryGetStep(string name, object value, out ConnectionStep step)
		{
			if (value is ConnectionStep)
			{
				step = (ConnectionStep)value;
				return true;
			}
			if (!string.IsNullOrEmpty(name) && Enum.IsDefined(typeof(ConnectionStep), name))
			{
				step = (ConnectionStep)Enum.Parse(typeof(ConnectionStep), name);
				return true;
			}
			step = ConnectionStep.StartConnect;
			return false;
		}

		#endregion

		#region Other operations

		/// <summary>
		/// Asks the device again to authorise this computer; the auth guide is not raised again meanwhile.
		/// </summary>
		public IAsyncTask RetryAuth(SyncCompletedHandler completed, object userState)
		{
			TipStatus = DeviceConnectionTipStatus.RetryAuth;
			return StartTask("RetryAuth", t => DoRetryAuth(t, userState), completed, userState);
		}

		public IAsyncTask DisConnect(SyncCompletedHandler completed, object userState)
		{
			CancelConnect();
			return StartTask("DisConnect", t => DoDisConnect(t, userState), completed, userState);
		}

		/// <summary>
		/// A task (not started) that brings an offline device back; blockEvents holds back the
		/// connection's events while it runs.
		/// </summary>
		public IAsyncTask GetFixOfflineTask(bool blockEvents)
		{
			return AsyncTask.NewTask("FixOffline", t =>
			{
				if (blockEvents)
				{
					BeginPreventEvents(PreventingEvents.All);
				}
				try
				{
					return DoFixOffline(t, blockEvents);
				}
				finally
				{
					if (blockEvents)
					{
						EndPreventEvents(false);
					}
				}
			}, null, null);
		}

		private static IAsyncTask StartTask(string name, AsyncTaskFunc func, SyncCompletedHandler completed, object userState)
		{
			AsyncTask task = AsyncTask.NewTask(name, func, completed, userState);
			task.Start();
			return task;
		}

		protected virtual bool DoRetryAuth(IAsyncTaskExecution task, object userState)
		{
			return false;
		}

		/// <summary>
		/// Closes the connection: Offline, DisConnected raised.
		/// </summary>
		protected virtual bool DoDisConnect(IAsyncTaskExecution task, object userState)
		{
			if (status != DeviceConnectionStatus.Offline)
			{
				Status = DeviceConnectionStatus.Offline;
				OnDisConnected(EventArgs.Empty);
			}
			return true;
		}

		protected virtual bool DoShutdown(IAsyncTaskExecution task, DeviceShutdownKind kind)
		{
			return false;
		}

		/// <summary>
		/// Lets the device go: it is lost to this connection.
		/// </summary>
		protected virtual bool DoEject(IAsyncTaskExecution task, EjectDeviceOptions options)
		{
			OnLosted();
			return true;
		}

		protected virtual bool DoStartTcpListen(IAsyncTaskExecution task, IPEndPoint host)
		{
			return false;
		}

		protected virtual bool DoStopTcpListen(IAsyncTaskExecution task)
		{
			return false;
		}

		/// <summary>
		/// Brings an offline device back; the base knows no way.
		/// </summary>
		protected virtual bool DoFixOffline(IAsyncTaskExecution task, bool blockEvents)
		{
			return false;
		}

		#endregion

		#region Events

		public event DeviceConnectingEventHandler BeginConnected;
		public event DeviceConnectingEventHandler EndConnected;
		public event ConnectionStepChangedEventHandler ConnectStepChanged;
		public event EventHandler Connected;
		public event EventHandler DisConnected;
		public event EventHandler Losted;
		public event EventHandler<DeviceShutdownEventArgs> Shutdowning;
		public event EventHandler TcpListenChanged;
		public event DeviceConnectionEventHandler FinalConnection;

		protected virtual void OnBeginConnected(DeviceConnectingEventArgs e)
		{
			DeviceConnectingEventHandler handler = BeginConnected;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnEndConnected(DeviceConnectingEventArgs e)
		{
			DeviceConnectingEventHandler handler = EndConnected;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnConnectStepChanged(ConnectionStepChangedEventArgs e)
		{
			ConnectionStepChangedEventHandler handler = ConnectStepChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnConnected(EventArgs e)
		{
			Raise(PreventingEvents.Connected, e);
		}

		protected virtual void OnDisConnected(EventArgs e)
		{
			Raise(PreventingEvents.DisConnected, e);
		}

		/// <summary>
		/// The device went away: Offline, Losted then DisConnected raised.
		/// </summary>
		protected virtual void OnLosted()
		{
			Status = DeviceConnectionStatus.Offline;
			Raise(PreventingEvents.Losted, EventArgs.Empty);
			Raise(PreventingEvents.DisConnected, EventArgs.Empty);
		}

		protected virtual void OnTcpListenChanged(EventArgs e)
		{
			EventHandler handler = TcpListenChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Raises Shutdowning; false when a handler cancelled the shutdown.
		/// </summary>
		protected virtual bool OnShutdowning(DeviceShutdownKind kind)
		{
			DeviceShutdownEventArgs e = new DeviceShutdownEventArgs(kind);
			EventHandler<DeviceShutdownEventArgs> handler = Shutdowning;
			if (handler != null)
			{
				handler(this, e);
			}
			return !e.Cancel;
		}

		private void Raise(PreventingEvents kind, EventArgs e)
		{
			lock (sync)
			{
				if ((preventing & kind) != 0)
				{
					heldEvents.Add(new KeyValuePair<PreventingEvents, EventArgs>(kind, e));
					return;
				}
			}
			EventHandler handler = kind == PreventingEvents.Connected ? Connected
				: kind == PreventingEvents.DisConnected ? DisConnected : Losted;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion

		#region Preventing

		public PreventingEvents PreventingEvents
		{
			get { return preventing; }
		}

		public void BeginPreventEvents(PreventingEvents events)
		{
			lock (sync)
			{
				preventing |= events;
			}
		}

		public void EndPreventEvents(bool raiseHeld)
		{
			KeyValuePair<PreventingEvents, EventArgs>[] held;
			lock (sync)
			{
				preventing = PreventingEvents.None;
				held = heldEvents.ToArray();
				heldEvents.Clear();
			}
			if (raiseHeld)
			{
				foreach (KeyValuePair<PreventingEvents, EventArgs> item in held)
				{
					Raise(item.Key, item.Value);
				}
			}
		}

		public bool RebootPreventing { get; set; }

		public DeviceShutdownKind? PreventedReboot { get; private set; }

		/// <summary>
		/// True when a shutdown of this kind may go on; while prevented it is recorded instead.
		/// </summary>
		protected bool CheckAndRecordRebootNotPreventing(DeviceShutdownKind kind)
		{
			if (RebootPreventing)
			{
				PreventedReboot = kind;
				return false;
			}
			return true;
		}

		#endregion

		#region Services

		public void AddService(Type serviceType, object serviceInstance)
		{
			services.AddService(serviceType, serviceInstance);
		}

		public void AddService(Type serviceType, object serviceInstance, bool promote)
		{
			services.AddService(serviceType, serviceInstance, promote);
		}

		public void AddService(Type serviceType, ServiceCreatorCallback callback)
		{
			services.AddService(serviceType, callback);
		}

		public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
		{
			services.AddService(serviceType, callback, promote);
		}

		public void RemoveService(Type serviceType)
		{
			services.RemoveService(serviceType);
		}

		public void RemoveService(Type serviceType, bool promote)
		{
			services.RemoveService(serviceType, promote);
		}

		public object GetService(Type serviceType)
		{
			return services.GetService(serviceType);
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}
			disposed = true;
			if (disposing)
			{
				CancelConnect();
				services.Dispose();
				deviceInfo.Dispose();
			}
		}

		#endregion
	}
}
