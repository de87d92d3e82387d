/*
 * Root of serialized notes data, holding the note folders.
 */
namespace ZALRELIN.Device.Backup.Serialization
{	
	internal class NotesContent
	{
		[System.Reflection.Obfuscation]
		public NoteFolderRecord[] Folders;
	}
}
