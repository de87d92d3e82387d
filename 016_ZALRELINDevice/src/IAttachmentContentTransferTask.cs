namespace ZALRELIN.Device
{
	/// <summary>
	/// Task that transfers the contents of message attachments
	/// </summary>
	public interface IAttachmentContentTransferTask : IAsyncTask
	{
	}
}
