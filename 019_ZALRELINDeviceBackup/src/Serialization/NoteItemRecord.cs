/*
 * Serialized note with text fields, author, added and modified times, an encryption flag and
 * attachment records.
 */
using System;

namespace ZALRELIN.Device.Backup.Serialization
{
	internal class NoteItemRecord : DataRecord
	{
		[System.Reflection.Obfuscation]
		public int Id;
		[System.Reflection.Obfuscation]
		public string Title;
		[System.Reflection.Obfuscation]
		public string Content;
		[System.Reflection.Obfuscation]
		public string Summary;
		[System.Reflection.Obfuscation]
		public string Author;
		[System.Reflection.Obfuscation]
		public DateTime AddedTime;
		[System.Reflection.Obfuscation]
		public DateTime ModifiedTime;
		/// <summary>
		/// Encryption is only a stored flag; nothing in this record encrypts Content.
		/// </summary>
		[System.Reflection.Obfuscation]
		public bool Encryption;
		[System.Reflection.Obfuscation]
		public NoteAttachmentRecord[] Attachments;
	}
}
