namespace ZALRELIN.Device
{
	/// <summary>
	/// Attachments of one WhatsApp message
	/// </summary>
	public interface IWhatsappAttachmentList : IAttachmentList
	{
	}
}
