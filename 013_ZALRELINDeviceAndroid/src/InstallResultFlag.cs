/*
 * Lists install outcomes, with CanTryMore as the zero default value.
 */
namespace ZALRELIN.Device.Android
{
    using ZALRELIN.Device;

    public enum InstallResultFlag
    {
        CanTryMore = 0,
        Sucess = 1,
        TransferFail = 2,
        InstallFail = 3
    }
}
