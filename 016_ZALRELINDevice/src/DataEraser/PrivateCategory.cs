using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Kinds of private data on an iOS phone, one flag each. The UI spells them several ways
    /// (list kinds, backup groups, erase steps, step-list names); the aliases share the value of
    /// the kind they name. The PRIVATE_CAT_* backup groups are unions of kinds.
    /// </summary>
    [Flags]
    public enum PrivateCategory
    {
        None = 0,
        NONE = None,
        noCategory = None,

        Contact = 1 << 0,
        contacts = Contact,
        ACCOUNT_DEL = Contact,

        Sms = 1 << 1,
        Message = Sms,
        messages = Sms,
        MSG_DEL = Sms,

        MsgAttach = 1 << 2,
        SmsAttachment = MsgAttach,
        mms = MsgAttach,
        MSG_ATTACH_DEL = MsgAttach,

        CallHistory = 1 << 3,
        CallLog = CallHistory,
        calls = CallHistory,
        CALL_LOG_DEL = CallHistory,

        Calendar = 1 << 4,
        Event = Calendar,
        calendar = Calendar,
        FAVORITE_SITE_DEL = Calendar,

        Reminder = 1 << 5,
        reminders = Reminder,
        SAFARI_TAB_DEL = Reminder,

        Note = 1 << 6,
        notes = Note,
        NOTE_WITH_ATTACH_DEL = Note,

        Bookmark = 1 << 7,
        safariBookmark = Bookmark,
        SAFARI_BOOKMARK_DEL = Bookmark,

        SafariHistory = 1 << 8,
        BrowserHistory = SafariHistory,
        safariHistory = SafariHistory,
        SAFARI_HISTORY_DEL = SafariHistory,

        BrowserCache = 1 << 9,
        safariCache = BrowserCache,
        SAFARI_OFF_LINE_DEL = BrowserCache,

        Cookies = 1 << 10,
        BrowserCookie = Cookies,
        safariCookies = Cookies,
        APP_COOKIES_DEL = Cookies,

        Location = 1 << 11,
        CalendarReminderLocation = Location,
        locationDic = Location,
        APP_DOCUMENT_DEL = Location,

        Photo = 1 << 12,
        gallery = Photo,
        PHOTO_VIDEO_DEL = Photo,

        VoiceMemos = 1 << 13,
        Recording = VoiceMemos,
        voiceMemos = VoiceMemos,
        VOICE_MEMOS_DEL = VoiceMemos,

        WhatsApp = 1 << 14,
        whatsApp = WhatsApp,
        WHATSAPP_CHATS_DEL = WhatsApp,

        WhatsAppAttachment = 1 << 15,
        WhatsAppMessageAttach = WhatsAppAttachment,
        whatsappAttach = WhatsAppAttachment,
        WHATSAPP_ATTACH_DEL = WhatsAppAttachment,

        Viber = 1 << 16,
        viber = Viber,
        APP_CACHE_DEL = Viber,

        Kik = 1 << 17,
        kik = Kik,
        SSH_HOSTS_DEL = Kik,

        Line = 1 << 18,
        line = Line,
        APP_PLIST_DEL = Line,

        /// <summary>
        /// Not a kind of data: asks the erase for the free-space fill step.
        /// </summary>
        Other = 1 << 19,

        PRIVATE_CAT_CONTACTS = Contact,
        PRIVATE_CAT_MSGS = Sms | MsgAttach,
        PRIVATE_CAT_CALENDARREMINDER = Calendar | Reminder,
        PRIVATE_CAT_NOTES = Note,
        PRIVATE_CAT_CALL_HISTORY = CallHistory,
        PRIVATE_CAT_SAFARI_RELATED = Bookmark | SafariHistory | BrowserCache | Cookies,
        PRIVATE_CAT_LOCATIONS = Location,
        PRIVATE_CAT_PHOTOS = Photo,
        PRIVATE_CAT_VOICEMEMOS = VoiceMemos,
        PRIVATE_CAT_WHATSAPP = WhatsApp | WhatsAppAttachment,
        PRIVATE_CAT_VIBER = Viber,
        PRIVATE_CAT_KIK = Kik,
        PRIVATE_CAT_LINE = Line,
    }
}
