// Replacement for the outside ZALRELIN.Common.LogLevel: how important a log line is.
namespace ZALRELIN.Common
{
    public enum LogLevel
    {
        Verbose = 0, Trace = Verbose,
        Debug = 1, DEBUG = Debug,
        Info = 2, Message = Info,
        Warn = 3,
        Error = 4, ERROR = Error,
        LogFileOnly = 5,
    }
}
