/*
 * Lists startup outcomes: Ok, Error or NotExist, with Ok being zero.
 */
namespace ZALRELIN.Device.Android
{
    using ZALRELIN.Common;
    using ZALRELIN.Device;

    public enum StartUpResult
    {
        Ok,
        Error,
        NotExist
    }
}
