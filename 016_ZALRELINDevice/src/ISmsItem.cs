using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// An SMS message with its own type, subject, thread id and lock flag.
    /// </summary>
    public interface ISmsItem : IMsgItem, IIntIdKeyDataItem
    {
        // Sms Type
        SmsType SmsType { get; set; }

        // Sms Subject
        String Subject { get; set; }

        /// <summary>
        /// Thread ID
        /// </summary>
        Int32 ThreadId { get; }

        /// <summary>
        /// Contact ID
        /// </summary>
        String ContactId { get; set; }

        /// <summary>
        /// Locked
        /// </summary>
        Boolean Locked { get; set; }
	}	
}
