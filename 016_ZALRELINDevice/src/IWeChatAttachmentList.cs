namespace ZALRELIN.Device
{
	/// <summary>
	/// Attachments of one WeChat message
	/// </summary>
	public interface IWeChatAttachmentList : IAttachmentList
	{
	}
}
