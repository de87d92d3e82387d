/*
 * A message resource manager that also exposes a list of call logs.
 */
namespace ZALRELIN.Device
{
    public interface IViberManager : IMsgResManager, IMobileResManager
    {
        IViberCallLogList CallLogs { get; }
    }
}
