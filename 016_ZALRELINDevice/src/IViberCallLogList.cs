namespace ZALRELIN.Device
{
	/// <summary>
	/// Viber call log; its entries are call items
	/// </summary>
	public interface IViberCallLogList : ICallItemList
	{
	}
}
