/*
 * Serialized notes folder with an id, a parent id and the note records it contains.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
	internal class NoteFolderRecord : BaseFolderRecord
	{
		[System.Reflection.Obfuscation]
		public int Id;
		[System.Reflection.Obfuscation]
		public int ParentId;
		[System.Reflection.Obfuscation]
		public NoteItemRecord[] Items;
	}
}
