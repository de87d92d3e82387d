namespace ZALRELIN.Device
{
	/// <summary>
	/// A Kik conversation
	/// </summary>
	public interface IKikThread : IMsgThread, IIntIdKeyDataItem
	{
	}
}
