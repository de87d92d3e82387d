/*
 * Data kinds for backup items, with implicit values running from zero for Contact to twelve for
 * Line.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    public enum BackupItemKind
    {
        Contact,
        CallHistory,
        CalendarReminder,
        Msg,
        Note,
        SafariRelated,
        Location,
        Photo,
        VoiceMemo,
        WhatsApp,
        Viber,
        Kik,
        Line
    }
    
}
