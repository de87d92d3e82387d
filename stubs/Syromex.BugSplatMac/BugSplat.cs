// Stand-in for the outside Syromex.BugSplatMac.BugSplat binding of the Mac BugSplat crash reporter: no crash service here, so it only records its settings in the trace log.
using System.Collections.Generic;
using System.Diagnostics;
using Foundation;

namespace Syromex.BugSplatMac
{
    public class BugSplat
    {
        private readonly string database;
        private readonly string application;
        private readonly string version;
        private readonly List<string> additionalFiles = new List<string>();
        private bool suppressReply;

        public BugSplat(NSString database, NSString application, NSString version)
        {
            this.database = database;
            this.application = application;
            this.version = version;
            Trace.WriteLine(string.Format("<BugSplat> reporter for {0} {1} (database {2})", this.application, this.version, this.database));
        }

        /// <summary>
        /// Whether the reporter skips showing the server's reply after a report.
        /// </summary>
        public void setSuppressReply(bool suppress)
        {
            suppressReply = suppress;
            Trace.WriteLine("<BugSplat> suppress reply: " + suppressReply);
        }

        /// <summary>
        /// Adds a file sent with every crash report.
        /// </summary>
        public void addAdditionalFile(NSString fileName)
        {
            additionalFiles.Add(fileName);
            Trace.WriteLine("<BugSplat> additional file: " + (string)fileName);
        }
    }
}
