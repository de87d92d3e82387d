/*
 * A message resource manager that exposes its thread list and a total message count.
 */
namespace ZALRELIN.Device
{
    public interface IMsgResManager : IMobileResManager
    {
        IMsgThreadList Threads { get; }
        int MsgCount { get; }
    }
}
