/*
 * Asks a device for `dumpsys package <name>` output over an ADB transport and extracts a
 * versionName and versionCode from it. OnWork connects, sends the shell request, and collects the
 * reply lines into Output through OnNewOutputLine. It closes the transport and, only when the read
 * succeeded, runs ParseResponse to fill the two fields behind the read-only properties. Until a
 * successful run finds the keys, VersionName stays "" and VersionCode stays 0.
 */
using System;

namespace ZALRELIN.Device.Android
{
    internal class ADBGetPackageVersionTask
      : ADBTransportTask
    {
        private string packageName;
        private string versionName = string.Empty;
        private int versionCode = 0;

        public ADBGetPackageVersionTask(string deviceSn, string packageName,
            SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.packageName = packageName;
        }

        protected override bool OnWork(object workUserState)
        {
            // An empty or null package name fails at once, before the transport is touched.
            if (string.IsNullOrEmpty(packageName))
            {
                return false;
            }
            bool ret = false;
            if (transport.Connect(true, true))
            {
                // The three OnStepChanged calls pass 0.1, 0.1 and 0.8, which add up to 1.0 across
                // connect, request and read.
                OnStepChanged(0.1);
                string cmd = string.Format("shell:dumpsys package {0}", packageName);
                if (transport.SendRequest(cmd))
                {
                    OnStepChanged(0.1);
                    // Clearing first keeps Output to this command's reply only, which
                    // ParseResponse depends on.
                    transport.ClearOutput();
                    ret = transport.ReadAndDump(OnNewOutputLine);
                    OnStepChanged(0.8);
                    if (ret)
                    {
                        ParseResponse();
                    }
                }
                // Reached whenever Connect succeeded, so the transport is closed even if the
                // request or read fails.
                transport.Close();
            }
            return ret;
        }

        private void ParseResponse()
        {
            string props = Output;
            if (!string.IsNullOrEmpty(props))
            {
                // Only "\r\n" is used as a separator, and blank lines are dropped.
                var lines = props.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var line in lines)
                {
                    string key = "versionName=";
                    string key2 = "versionCode=";
                    // A key at column 0 gives pos 0 and is not matched. Example: "
                    // versionCode=30 minSdk=21" gives txt "30 minSdk=21", which is cut at the
                    // first space to "30".
                    int pos = line.IndexOf(key);
                    if (pos > 0)
                    {
                        string txt = line.Substring(pos + key.Length);
                        int pos2 = txt.IndexOf(' '); ;
                        if ( pos2 > 0)
                        {
                            txt = txt.Substring(0, pos2);
                        }
                        this.versionName = txt.Trim();
                    }
                    pos =line.IndexOf(key2);
                    if (pos > 0)
                    {
                        string txt = line.Substring(pos + key2.Length);
                        int pos2 = txt.IndexOf(' '); ;
                        if ( pos2 > 0)
                        {
                            txt = txt.Substring(0, pos2);
                        }
                        // A failed parse sets versionCode to 0, so a later line can still supply
                        // it.
                        int.TryParse(txt, out this.versionCode);
                    }
                    // Scanning stops at the first line after which both values are set; until then
                    // each matching line overwrites versionName.
                    if(!string.IsNullOrEmpty(versionName) && versionCode>0)
                    {
                        break;
                    }
                }
            }
        }

        public string VersionName
        {
            get { return versionName; }
        }
        public int VersionCode
        {
            get { return versionCode; }
        }
    }
}
