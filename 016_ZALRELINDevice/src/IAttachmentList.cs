namespace ZALRELIN.Device
{
	/// <summary>
	/// Attachments of one message
	/// </summary>
	public interface IAttachmentList : IMobileList<IAttachment>
	{
		/// <summary>
		/// Add an attachment; MediaType.Unknown lets the list work it out from mimeType or fileName.
		/// </summary>
		IAttachment Add(string title, string fileName, string mimeType, MediaType mediaType);

		/// <summary>
		/// Find by id; null if there is none
		/// </summary>
		IAttachment Find(object id);
	}
}
