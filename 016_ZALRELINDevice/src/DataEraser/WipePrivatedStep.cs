namespace ZALRELIN.Device
{
    /// <summary>
    /// Steps an erase task reports. The full-erase rows (Photo .. RebootDevice) carry the step-list
    /// labels; the iOS and Android full-erase names are aliases of them, distinct within each
    /// platform's list. The private-data steps follow, one per PrivateCategory kind, then the fill
    /// (Drfoneid = FILL_DATA) and restore (ApplyResult = RESTORE_DATA) steps.
    /// </summary>
    public enum WipePrivatedStep
    {
        CheckDeviceStatus = 0,

        Photo = 1,
        MediaLib = 2,
        Privacy = 3,
        App = 4,
        FillDevice = 5,
        RebootDevice = 6,

        WipingIDevice = Privacy,
        FormatStorage = MediaLib,
        WipingMobileBackup = App,
        WhiteFilling = FillDevice,
        RevertWipeOptions = RebootDevice,
        /// <summary>
        /// The part of WhiteFilling that cannot be stopped.
        /// </summary>
        WriteWhiteFile = 7,

        FillDataToDevice = FillDevice,
        SecurityDeleteFile = Photo,
        ClearApplications = App,
        ClearSDCard = MediaLib,
        FactoryReset = RebootDevice,
        Complete = Privacy,

        Contacts = 10,
        Message,
        MmsAttachment,
        Call,
        Calendar,
        Reminder,
        Note,
        SafariBookmark,
        SafariHistory,
        SafariCache,
        SafariCookie,
        Location,
        Gallery,
        VoiceMemo,
        WhatsApp,
        WhatsAppAttach,
        Viber,
        Kik,
        Line,
        Drfoneid,
        ApplyResult,
        FILL_DATA = Drfoneid,
        RESTORE_DATA = ApplyResult,
    }
}
