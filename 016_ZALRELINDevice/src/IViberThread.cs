namespace ZALRELIN.Device
{
	/// <summary>
	/// A Viber conversation
	/// </summary>
	public interface IViberThread : IMsgThread, IIntIdKeyDataItem
	{
	}
}
