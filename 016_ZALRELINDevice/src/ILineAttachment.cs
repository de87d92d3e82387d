/*
 * A Line message attachment that can be handled as a file, with its own identifier.
 */
namespace ZALRELIN.Device
{
	/// <summary>  
	/// ILineAttachment  
	/// </summary>  
	public interface ILineAttachment : IAttachment, IFileMedia
	{
		string AttachmentId { get; }
	}
}
