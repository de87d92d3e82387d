/*
 * Kik message types: Sent is 1, Recv is 2, and system tips are 3 and 4.
 */
namespace ZALRELIN.Device
{
    public enum KikMsgType
    {
        SystemTip = 3,
        SystemTip4 = 4,
        Sent = 1,
        Recv = 2,
    }
}
