/*
 * Holds a device's sound settings as one serializable record: a string for each kind of alert's
 * ringtone, plus flags for vibration and system sounds. The content class wraps that single
 * record.
 */
using System.Xml.Serialization;
using ZALRELIN.Device;
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
    internal class SoundSettingContent
    {
        [Obfuscation]
        public SoundSettingRecord SoundSetting;
    }
    /// <summary>
    /// Sound setting
    /// </summary>
    internal class SoundSettingRecord : DataRecord
    {
        [Obfuscation]
        public string CallRingtone;
        [Obfuscation]
        public string SmsRingtone;
        [Obfuscation]
        public string NewmailRingtone;
        [Obfuscation]
        public string VoicemailRingtone;
        [Obfuscation]
        public string SentMailRingtone;
        [Obfuscation]
        public string CalendarAlartRingtone;
        [Obfuscation]
        public string ReminderAlertRingtone;
        [Obfuscation]
        public string SentTweetRingtone;
        [Obfuscation]
        public string FacebookPostRingtone;
        [Obfuscation]
        public string AirDropRingtone;
        /// <summary>
        /// Vibration flags for ring and silent mode; the two after them switch lock and keyboard
        /// sounds.
        /// </summary>
        [Obfuscation]
        public bool RingVibrate;
        [Obfuscation]
        public bool SilentVibrate;
        [Obfuscation]
        public bool LockSound;
        [Obfuscation]
        public bool KeyboardSound;
    }
}
