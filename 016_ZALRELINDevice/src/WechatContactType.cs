/*
 * Kinds of WeChat contact; Genreal, the zero value, is the default.
 */
namespace ZALRELIN.Device
{
    public enum WechatContactType
    {
        Genreal = 0,
        Public = 1,
        Room = 2
    }
}
