using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Mobile SMS Manager
    /// </summary>
    public interface ISmsManager : IMobileResManager
    {
        /// <summary>
        /// Sms threads
        /// </summary>
        ISmsThreadList Threads { get; }

        /// <summary>
        /// All Sms in device
        /// </summary>
        ISmsItemList AllSms { get; }

        /// <summary>
        /// Send a new Sms
        /// </summary>
        ISmsItem SendSms(String toNumber, String content, SmsType smsType,
            SyncCompletedHandler completed, out IAsyncTask task);

        /// <summary>
        /// Sms Capacitablities
        /// </summary>
        SmsCapacitabilities Capacitabilities { get; }

        /// <summary>
        /// Total SMS count; SmsNotification reports changes to the SMS store.
        /// </summary>
        int SMSCount { get; }

        event SmsNotificationEventHandler SmsNotification;
    }
}
