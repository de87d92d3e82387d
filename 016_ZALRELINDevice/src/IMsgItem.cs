using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A single message in a thread, with number, body, time, read flag and send state.
    /// </summary>
    public interface IMsgItem : IDataItem, IRecoveryDataItem, IMobileItemSync
    {
        /// <summary>
        /// PhoneNumber
        /// </summary>
        String Number { get; set; }

        /// <summary>
        /// Message Content Body
        /// </summary>
        String Body { get; set; }

        /// <summary>
        /// Message Arrive Time
        /// </summary>
        DateTime Time { get; set; }

        /// <summary>
        /// Have Readed
        /// </summary>
        Boolean Read { get; set; }

        /// <summary>
        /// Sms Send State
        /// </summary>
        SmsSendState SendState { get; set; }

        /// <summary>
        /// Contract Name
        /// </summary>
        String ContactName { get; }

        /// <summary>
        /// MMS Attachments
        /// </summary>
        IAttachmentList Attachments { get; }
    }
}
