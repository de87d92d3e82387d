namespace ZALRELIN.Device
{
	/// <summary>
	/// One property entry of a contact (phone number, address, group membership ...).
	/// </summary>
	public interface IContactProperty
	{
		/// <summary>
		/// Id of the entry inside its list; IContactPropertyList.Find looks entries up by it.
		/// </summary>
		int Id { get; }
	}
}
