using System;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    /// <summary>
    /// Root object of one chat app's list file: its threads with messages and attachments nested.
    /// </summary>
    internal class ChatAppContent
    {
        [Obfuscation] public ChatThreadRecord[] Threads;
    }

    internal class ChatThreadRecord : DataRecord
    {
        [Obfuscation] public int Id;
        [Obfuscation] public string[] Numbers;
        [Obfuscation] public string ChatName;
        [Obfuscation] public SmsChatType ChatType;
        [Obfuscation] public string Snippet;
        [Obfuscation] public DateTime Time;
        [Obfuscation] public byte[] HeadImage;
        [Obfuscation] public string ContactId;
        [Obfuscation] public string ContactName;
        [Obfuscation] public bool IsHidden;
        [Obfuscation] public ChatMsgRecord[] Items;
    }

    internal class ChatMsgRecord : DataRecord
    {
        [Obfuscation] public int Id;
        [Obfuscation] public string Number;
        [Obfuscation] public string Body;
        [Obfuscation] public DateTime Time;
        [Obfuscation] public bool Read;
        [Obfuscation] public SmsSendState SendState;
        [Obfuscation] public string ContactName;
        [Obfuscation] public ChatAttachmentRecord[] Attachments;
    }

    /// <summary>
    /// Attachment entry; Path is relative to the archive root.
    /// </summary>
    internal class ChatAttachmentRecord : FileMediaRecord
    {
        [Obfuscation] public int Id;
    }
}
