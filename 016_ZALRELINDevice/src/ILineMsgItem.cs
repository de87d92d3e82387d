namespace ZALRELIN.Device
{
	/// <summary>
	/// A Line message
	/// </summary>
	public interface ILineMsgItem : IMsgItem, IIntIdKeyDataItem
	{
	}
}
