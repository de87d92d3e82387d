/*
 * Serialized message thread with summary counts, participants, display and chat details, and the
 * full list of its message records. MsgNumberRecord holds per-participant number details.
 */
using System;

namespace ZALRELIN.Device.Backup.Serialization
{
	internal class MsgThreadRecord : DataRecord
	{
		[System.Reflection.Obfuscation]
		public int Id;
		[System.Reflection.Obfuscation]
		public string UID;
		/// <summary>
		/// The counts and the AllRead flag are stored as given and are not derived from Items here.
		/// </summary>
		[System.Reflection.Obfuscation]
		public int MessageCount;
		[System.Reflection.Obfuscation]
		public int UnReadCount;
		[System.Reflection.Obfuscation]
		public bool AllRead;
		[System.Reflection.Obfuscation]
		public string Snippet;
		[System.Reflection.Obfuscation]
		public DateTime Time;
		/// <summary>
		/// Numbers holds plain strings, while NumberInfos carries per-number records that include a
		/// country field.
		/// </summary>
		[System.Reflection.Obfuscation]
		public string[] Numbers;
		[System.Reflection.Obfuscation]
		public MsgNumberRecord[] NumberInfos;
		[System.Reflection.Obfuscation]
		public string DisplayName;
		[System.Reflection.Obfuscation]
		public SmsChatType ChatType;
		[System.Reflection.Obfuscation]
		public string ChatName;
		[System.Reflection.Obfuscation]
		public MsgItemRecord[] Items;
	}
	
	internal class MsgNumberRecord
	{
		[System.Reflection.Obfuscation]
		public string Number;
		[System.Reflection.Obfuscation]
		public string UnCanonNumber;
		[System.Reflection.Obfuscation]
		public string Country;
	}
}
