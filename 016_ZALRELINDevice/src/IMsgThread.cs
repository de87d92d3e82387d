using System;
using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A conversation holding its participant numbers, a summary and its message items.
    /// </summary>
    public interface IMsgThread : IDataItem, IRecoveryDataItem, IMobileItemSync
    {
        /// <summary>
        /// Thread Numbers
        /// </summary>
        String[] Numbers { get; }

        /// <summary>
        /// The participants' numbers with their contact names and head images.
        /// </summary>
        IMsgNumberList NumberInfos { get; }

        /// <summary>
        /// Thread Contacts Names
        /// </summary>
        SmsContactName[] Names { get; }

        /// <summary>
        /// Snippet
        /// </summary>
        String Snippet { get; }

        /// <summary>
        /// The Last Message Time
        /// </summary>
        DateTime Time { get; }

        /// <summary>
        /// Sms Type
        /// </summary>
        SmsChatType ChatType { get; }

        /// <summary>
        /// Chat name of the thread, kept apart from DisplayName.
        /// </summary>
        String ChatName{get;}

        String DisplayName
        {
            get;
        }

        /// <summary>
        /// Number of messages reported for the thread; it need not match Items.Count before Items
        /// is loaded.
        /// </summary>
        int MessageCount
        {
            get;
        }

        /// <summary>
        /// Message Items List
        /// </summary> 
        IMsgItemList Items { get; }
    }


    /// <summary>
    /// Thread variant that also carries a head image as raw bytes.
    /// </summary>
    public interface IMsgThread2 : IMsgThread
    {
        Byte[] HeadImage { get; set; }
    }

}
