/*
 * Serialized message attachment: file media data plus an id and a UID.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
	internal class MsgAttachmentRecord : FileMediaRecord
	{
		[System.Reflection.Obfuscation]
		public long Id;
		[System.Reflection.Obfuscation]
		public string UID;
	}
}
