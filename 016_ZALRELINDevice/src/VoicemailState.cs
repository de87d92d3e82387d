/*
 * Voicemail states; only Deleted (9) and Deleted2 (11) leave a nonzero result when masked with
 * DeletedMask (8).
 */
namespace ZALRELIN.Device
{
    public enum VoicemailState
    {
        None = 0,
        Unreaded = 2,
        Readed = 3,
        Deleted = 9,
        Deleted2 = 11,
        Unknown = 33,
        DeletedMask = 8
    }
}
