namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactManager
	/// 
	/// <para />DeviceManager's ContactManager property returns ContactManager object. 
	/// </summary>
	public interface IContactManager : IMobileResManager, IMobileReadSync
	{
		/// <summary>
		/// Contact list of the device
		/// </summary>
		IContactList Contacts { get; }

		/// <summary>
		/// Group list of the device
		/// </summary>
		IContactGroupList Groups { get; }

		/// <summary>
		/// Account list of the device
		/// </summary>
		IContactAccountList Accounts { get; }

		/// <summary>
		/// Property label list of the contact manager
		/// </summary>
		IContactPropertyLabelList Labels { get; }

		/// <summary>
		/// Features of ContactManager
		/// </summary>
		ContactCapacitabilities Capacitabibities { get; }
	}
}
