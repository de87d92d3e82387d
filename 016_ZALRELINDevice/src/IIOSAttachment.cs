namespace ZALRELIN.Device
{
	/// <summary>
	/// IIOSAttachment
	/// </summary>
	public interface IIOSAttachment : IAttachment, IFileMedia
	{
		/// <summary>
		/// Unique identifier of the attachment
		/// </summary>
		string UID { get; }
	}
}
