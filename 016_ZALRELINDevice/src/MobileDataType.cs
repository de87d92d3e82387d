/*
 * Kinds of phone data as plain numbered values rather than flags; Unknown is 0, the default, and
 * each later member takes the next number from its position.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    public enum MobileDataType
    {
        [Obfuscation]
        Unknown,
        [Obfuscation]
        Contact,
        [Obfuscation]
        Message,
        [Obfuscation]
        Sms,
        [Obfuscation]
        Mms,
        [Obfuscation]
        iMessage,
        [Obfuscation]
        Calllog,
        [Obfuscation]
        Event,
        [Obfuscation]
        Reminder,
        [Obfuscation]
        Bookmark,
        [Obfuscation]
        Note,
        [Obfuscation]
        Camera,
        [Obfuscation]
        Photo,
        [Obfuscation]
        Music,
        [Obfuscation]
        Movie,
        [Obfuscation]
        Media,
        [Obfuscation]
        Playlist,
        [Obfuscation]
        Recording,
        [Obfuscation]
        Ringtone,
        [Obfuscation]
        Voicemail,
        [Obfuscation]
        Book,
        [Obfuscation]
        App,
        [Obfuscation]
        AppPhoto,
        [Obfuscation]
        AppVideo,
        [Obfuscation]
        AppDocument,
        [Obfuscation]
        AppData,
        [Obfuscation]
        Picture,
        /// <summary>
        /// UserData is 27; inserting a member above this line would shift every later value, and
        /// with it any stored numbers, while the aliases only reuse existing values.
        /// </summary>
        [Obfuscation]
        UserData,

        // Spellings the parts use for the same kinds.
        SMS = Sms, MMS = Mms, Msg = Message, Video = Movie, Recorder = Recording, AppInfo = App
    }
}
