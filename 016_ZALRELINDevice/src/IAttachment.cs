namespace ZALRELIN.Device
{
	/// <summary>
	/// A file attached to a message
	/// </summary>
	public interface IAttachment : IFileMedia, IDataItem, IObjectIdKeyDataItem
	{
	}
}
