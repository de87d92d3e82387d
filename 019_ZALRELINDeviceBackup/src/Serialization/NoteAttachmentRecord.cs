/*
 * Serialized note attachment: file media data with its own id and a parent id.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
	internal class NoteAttachmentRecord : FileMediaRecord
	{
		[System.Reflection.Obfuscation]
		public int Id;
		[System.Reflection.Obfuscation]
		public int ParentId;

		public NoteAttachmentRecord()
		{
		}
	}
}
