using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// An SMS thread with an unread count and its own load and send.
    /// </summary>
    public interface ISmsThread : IMsgThread , IIntIdKeyDataItem
    {
        /// <summary>
        /// UnRead Items Count
        /// </summary>
        Int32 UnReadCount { get; }

        /// <summary>
        /// Is All My Sent Items
        /// </summary>
        Boolean AllRead { get; }

        /// <summary>
        /// Messages Items List
        /// </summary>
        ISmsItemList Items { get; }      

        /// <summary>
        /// Load the Sms List
        /// </summary>
        IAsyncTask Load(SyncCompletedHandler completed, Object userState);

        /// <summary>
        /// Send a Sms
        /// </summary>
        ISmsItem SendSms(String toNumber, String content, SmsType smsType,
            SyncCompletedHandler completed, out IAsyncTask task);
    }
}
