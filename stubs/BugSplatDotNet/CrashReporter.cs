// Stand-in for the outside BugSplatDotNet.CrashReporter: no crash service here, so a crash report (exception, user, attached files) is written to the trace log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace BugSplatDotNet
{
    public static class CrashReporter
    {
        private static string database;
        private static string application;
        private static string version;
        private static readonly List<string> additionalFiles = new List<string>();

        /// <summary>
        /// Raised after each exception has been reported.
        /// </summary>
        public static event Action<Exception> ExceptionHandled;

        /// <summary>
        /// Report without asking the user first.
        /// </summary>
        public static bool QuietMode { get; set; }

        public static bool LegacyMode { get; set; }

        public static string User { get; set; }

        public static string UserDescription { get; set; }

        /// <summary>
        /// Files named in every report.
        /// </summary>
        public static List<string> AdditionalFiles
        {
            get { return additionalFiles; }
        }

        /// <param name="senderPath">The report sender program; not used by the stand-in.</param>
        public static void Init(string database, string application, string version, string senderPath)
        {
            CrashReporter.database = database;
            CrashReporter.application = application;
            CrashReporter.version = version;
            Trace.WriteLine(string.Format("<BugSplat> crash reporter for {0} {1} (database {2})", application, version, database));
        }

        public static void AppDomainUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Exception error = e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject));
            Report(error);
        }

        public static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Report(e.Exception);
        }

        /// <summary>
        /// Writes the crash report for error to the trace log and raises ExceptionHandled.
        /// </summary>
        public static void Report(Exception error)
        {
            StringBuilder report = new StringBuilder();
            report.AppendLine(string.Format("<BugSplat> crash report: {0} {1} (database {2})", application, version, database));
            report.AppendLine("User: " + User + " / " + UserDescription);
            report.AppendLine(error.ToString());
            foreach (string file in additionalFiles)
            {
                report.AppendLine("Attached: " + file);
            }
            Trace.WriteLine(report.ToString());
            Trace.Flush();

            Action<Exception> handler = ExceptionHandled;
            if (handler != null)
            {
                handler(error);
            }
        }
    }
}
