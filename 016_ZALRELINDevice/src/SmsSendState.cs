/*
 * Send states of a message; None is 0, InBox to Sending follow as 1 to 6, and the aliases reuse
 * those values.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum SmsSendState
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        InBox,
        [Obfuscation]
        Sent,
        [Obfuscation]
        Draft,
        [Obfuscation]
        Pending,
        [Obfuscation]
        Fail,
        [Obfuscation]
        Sending,
        // Other spellings of the same states (iOS send states, chat-app states, WinPhone backups).
        Failed = Fail, SendFail = Fail, SendState_Failed = Fail, SendState_SacToFailed = Fail,
        SendState_SmtpSending = Sending, SendSuccess = Sent, SendState_SendSuccess = Sent,
        /// <summary>
        /// Received aliases InBox and Unsent aliases Pending, so a switch can hold only one name
        /// for each value.
        /// </summary>
        Unsent = Pending, SendState_ReadyToSend = Pending, Received = InBox, SendFailure = Fail
    }
}
