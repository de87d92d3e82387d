namespace ZALRELIN.Device
{
	/// <summary>
	/// A calendar of the device
	/// </summary>
	public interface ICalendar : IDataItem, IIntIdKeyDataItem, IAccount, IMobileItemSync
	{
		string Title { get; set; }
	}
}
