/*
 * Runs `getprop` on a device over an ADB transport, either for one named property or for the whole
 * property list. OnWork connects, sends the request, collects reply lines into Output and closes
 * the transport, calling ParseResponse only after a successful read. With a name, the raw output
 * becomes PropValue and the single entry in PropValues. Without one, each "[key]: [value]" line
 * becomes a PropValues entry.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.Android
{
    internal class ADBGetShellPropTask
      : ADBTransportTask
    {
        private string propName;
        private string propValue;
        private Dictionary<string, string> propValues;

        public ADBGetShellPropTask(string deviceSn,
            string propName,
            SyncCompletedHandler completed, object userState)
            : base(deviceSn, completed, userState)
        {
            this.propName = propName;
            // Created empty per task and filled only by ParseResponse; PropValues hands out this
            // same instance.
            this.propValues = new Dictionary<string, string>();
        }

        protected override bool OnWork(object workUserState)
        {
            bool ret = false;
            if (transport.Connect(true, true))
            {
                OnStepChanged(0.1);
                string cmd = "shell:getprop";
                // A null or empty name leaves the bare command, which lists every property.
                if (!string.IsNullOrEmpty(propName))
                {
                    cmd += " " + propName;
                }
                if (transport.SendRequest(cmd))
                {
                    OnStepChanged(0.1);
                    transport.ClearOutput();
                    ret = transport.ReadAndDump(OnNewOutputLine);
                    OnStepChanged(0.8);
                    if (ret)
                    {
                        ParseResponse();
                    }
                }
                transport.Close();
            }
            return ret;
        }

        private void ParseResponse()
        {
            if (!string.IsNullOrEmpty(propName))
            {
                // The output is stored unparsed as the value, including any line ending it
                // carries.
                propValue = Output;
                this.propValues.Add(propName, propValue);
            }
            else
            {
                string props = Output;
                if (!string.IsNullOrEmpty(props))
                {
                    var propLines = props.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in propLines)
                    {
                        // Example: "[ro.product.brand]: [google]\r" splits into
                        // "[ro.product.brand" and "google]\r", then trims to key
                        // "ro.product.brand" and value "google". A line with more or fewer than
                        // two parts is skipped.
                        var kv = line.Split(new string[] { "]: [" }, StringSplitOptions.None);
                        if (kv.Length == 2)
                        {
                            var k = kv[0].TrimStart('[');
                            var v = kv[1].TrimEnd('\r', ']');
                            // Entries with an empty key or value are dropped, and for a repeated
                            // key the first value wins.
                            if (!string.IsNullOrEmpty(k)
                                && !string.IsNullOrEmpty(v)
                                && !this.propValues.ContainsKey(k))
                            {
                                this.propValues.Add(k, v);
                            }
                        }
                    }
                }
            }
        }

        public string PropValue
        {
            get { return propValue; }
        }
        public IDictionary<string, string> PropValues
        {
            get { return propValues; }
        }
    }
}
