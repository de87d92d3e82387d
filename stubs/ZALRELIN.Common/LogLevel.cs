// Replacement for the outside ZALRELIN.Common.LogLevel: how important a log line is.
namespace ZALRELIN.Common
{
    public enum LogLevel
    {
        Trace,
        Info,
        Message = Info,
        Error,
    }
}
