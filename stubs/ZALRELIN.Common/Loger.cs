// Replacement for the outside ZALRELIN.Common.Loger: writes log lines to System.Diagnostics.Trace.
using System;

namespace ZALRELIN.Common
{
    public static class Loger
    {
        /// <summary>
        /// Whether lines of the level are written: every level is.
        /// </summary>
        public static bool Contain(LogLevel level)
        {
            return true;
        }

        /// <summary>
        /// Writes the text without ending the line.
        /// </summary>
        public static void Write(string message, LogLevel level)
        {
            System.Diagnostics.Trace.Write(message);
        }

        public static void WriteLine(string message, LogLevel level)
        {
            System.Diagnostics.Trace.WriteLine(message, (level & ~LogLevel.LogFileOnly).ToString());
        }

        public static void WriteLine(string message, Exception error)
        {
            WriteLine(message + error, LogLevel.Error);
        }

        public static void Write(string message, Exception error)
        {
            WriteLine(message, error);
        }

        public static void Write(Exception error)
        {
            WriteLine(string.Empty, error);
        }

        public static void Error(string message)
        {
            WriteLine(message, LogLevel.Error);
        }

        public static void Error(string message, Exception error)
        {
            WriteLine(message, error);
        }

        public static void Trace(string message)
        {
            WriteLine(message, LogLevel.Trace);
        }

        public static void Trace(string message, string category)
        {
            WriteLine(category + ": " + message, LogLevel.Trace);
        }
    }
}
