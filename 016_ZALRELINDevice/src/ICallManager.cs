namespace ZALRELIN.Device
{
	/// <summary>
	/// CallInEvent event handler
	///
	/// <para />Is called when a new call comes.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void CallInEventHandler(object sender, CallInEventArgs e);

	/// <summary>
	/// ICallManager
	/// 
	/// <para />DeviceManager's CallManager property returns a ICallManager object.
	/// </summary>
	public interface ICallManager : IMobileResManager
	{
		/// <summary>
		/// Call log
		/// </summary>
		ICallItemList CallLog { get; }

		/// <summary>
		/// Hangup the ongoing call
		/// </summary>
		/// <param name="completed"></param>
		/// <returns></returns>
		IAsyncTask Hangup(SyncCompletedHandler completed);

		/// <summary>
		/// Event notification when a phone is incoming
		/// </summary>
		event CallInEventHandler CallInNotification;

		/// <summary>
		/// Call Capacitabilities
		/// </summary>
		CallCapacitabilities Capacitabilities { get; }
	}
}
