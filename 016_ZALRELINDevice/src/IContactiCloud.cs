namespace ZALRELIN.Device
{
	/// <summary>
	/// IContactiCloud
	/// </summary>
	public interface IContactiCloud : IContact2
	{
		/// <summary>
		/// An external unique identifier for the contact.
		/// </summary>
		string ExIdentify { get; set; }

		/// <summary>
		/// The unique identifier of the contact
		/// </summary>
		string guid { get; set; }

		/// <summary>
		/// The store containing the contact.
		/// </summary>
		int StoreId { get; set; }
	}
}
