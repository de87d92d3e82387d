// Replacement for the outside ZALRELIN.Common.LogLevel: how important a log line is.
namespace ZALRELIN.Common
{
    public enum LogLevel
    {
        Trace,
        Info,
        Message = Info,
        Error,
        Debug,
        Warn,
        Verbose = Trace,
        /// <summary>
        /// Or-ed to a level: the line goes to the log file only (this logger writes to one place anyway).
        /// </summary>
        LogFileOnly = 0x100,
    }
}
