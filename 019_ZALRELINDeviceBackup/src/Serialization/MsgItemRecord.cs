/*
 * Serialized form of a single message, covering addressing, text, type and send state, timing,
 * thread link, flags and attached content.
 */
using System;

namespace ZALRELIN.Device.Backup.Serialization
{
	internal class MsgItemRecord : DataRecord
	{
		[System.Reflection.Obfuscation]
		public int Id;
		[System.Reflection.Obfuscation]
		public string UID;
		[System.Reflection.Obfuscation]
		public string Number;

		[System.Reflection.Obfuscation]
		public string Subject;
		[System.Reflection.Obfuscation]
		public string Content;

		[System.Reflection.Obfuscation]
		public SmsType SmsType;
		[System.Reflection.Obfuscation]
		public DateTime Time;
		[System.Reflection.Obfuscation]
		public SmsSendState SendState;
		[System.Reflection.Obfuscation]
		public string ContactId;
		[System.Reflection.Obfuscation]
		public int ThreadId;
		[System.Reflection.Obfuscation]
		public bool Locked;
		[System.Reflection.Obfuscation]
		public bool Read;

		/// <summary>
		/// Raw payload bytes with their MIME type, and the attachment records of the message.
		/// </summary>
		[System.Reflection.Obfuscation]
		public string MimeType;
		[System.Reflection.Obfuscation]
		public byte[] Payload;
		[System.Reflection.Obfuscation]
		public MsgAttachmentRecord[] Attachments;	
	}
}
