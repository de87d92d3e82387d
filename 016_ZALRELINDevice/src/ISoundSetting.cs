/*
 * Sound settings kept as a readable and writable resource: two volume levels, a ringtone name for
 * each alert kind, and switches for vibration and system sounds.
 */
using System;

namespace ZALRELIN.Device
{
    public interface ISoundSetting : IMobileResManager, IMobileSync, IMobileReadSync, IMobileWriteSync
    {
        Int32 RingerVolume { get; set; }
        Int32 MediaVolume { get; set; }
        /// <summary>
        /// Each alert's ringtone is a string setting, read and written in the same way as the
        /// volumes.
        /// </summary>
        String CallRingtone { get; set; }
        String SmsRingtone { get; set; }
        String NewmailRingtone { get; set; }
        String VoicemailRingtone { get; set; }
        String SentMailRingtone { get; set; }
        String CalendarAlartRingtone { get; set; }
        String ReminderAlertRingtone { get; set; }
        String SentTweetRingtone { get; set; }
        String FacebookPostRingtone { get; set; }
        String AirDropRingtone { get; set; }

        Boolean RingVibrate { get; set; }
        Boolean SilentVibrate { get; set; }
        Boolean LockSound { get; set; }
        Boolean KeyboardSound { get; set; }
    }
}
