namespace ZALRELIN.Device
{
	/// <summary>
	/// IIntIdKeyDataItem
	/// 
	/// <para />interface supply child interface: ICallItem, ICallItem,IContact,IContactGroup,IDevice,IContactiCloud
	/// </summary>
	public interface IIntIdKeyDataItem
	{
		/// <summary>
		/// Integer key used by Find(int) on the lists.
		/// </summary>
		int Id { get; }
	}
}
