/*
 * Flags for the sounds a ringtone can be set for; Call starts at 2, so bit 1 has no member.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    [System.Flags]
    public enum RingtoneType
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        Call = 2,
        [Obfuscation]
        SMS = 4,
        [Obfuscation]
        Alarm = 8,
        [Obfuscation]
        Voicemail = 16,
        [Obfuscation]
        Email = 32,
        /// <summary>
        /// NewMail shares 32 with Email, so a flag test can't tell the two apart.
        /// </summary>
        [Obfuscation]
        NewMail = 32,
        [Obfuscation]
        SentMail = 64,
        [Obfuscation]
        CalendarAlert = 128,
        [Obfuscation]
        ReminderAlert = 256,
        [Obfuscation]
        SentTweet = 512,
        [Obfuscation]
        FacebookPost = 1024,
        [Obfuscation]
        AirdropInvitation = 2048
    }
}
