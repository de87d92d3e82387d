// Stand-in for the outside Syromex.DrFone.Common.GATracker.GATracker analytics client: no analytics service here, every event is written to the trace log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Syromex.DrFone.Common.GATracker
{
    public class GATracker
    {
        private const string ClientSignFileName = "clientsign";
        private static readonly GATracker instance = new GATracker();

        private string product;
        private string version;
        private string clientSign;

        private GATracker()
        {
        }

        public static GATracker Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Id of this installation, kept in the data folder given to Init; empty before Init.
        /// </summary>
        public string ClientSign
        {
            get { return clientSign ?? string.Empty; }
        }

        /// <summary>
        /// Sets the product fields written with each event and loads (or creates) the client id
        /// in dataPath.
        /// </summary>
        public static void Init(string trackingId, string secondTrackingId, string product, string version, string language, int pid, string dataPath, string company)
        {
            instance.product = product;
            instance.version = version;
            instance.clientSign = LoadClientSign(dataPath);
            Trace.WriteLine(string.Format("<GA> Init tracking={0} product={1} version={2} lang={3} pid={4} company={5} clientSign={6}",
                trackingId, product, version, language, pid, company, instance.clientSign));
        }

        private static string LoadClientSign(string dataPath)
        {
            if (string.IsNullOrEmpty(dataPath))
            {
                return Guid.NewGuid().ToString("N");
            }
            string file = Path.Combine(dataPath, ClientSignFileName);
            if (File.Exists(file))
            {
                string saved = File.ReadAllText(file).Trim();
                if (saved.Length > 0)
                {
                    return saved;
                }
            }
            string sign = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(dataPath);
            File.WriteAllText(file, sign);
            return sign;
        }

        public void TrackEvent(string category, string action, string label = null, int? value = null)
        {
            Write("Event", category, action, label, value.HasValue ? value.Value.ToString() : null);
        }

        public void WSTrackEvent(string category, string action, string label = null, Dictionary<string, string> properties = null)
        {
            Write("WSEvent", category, action, label, Format(properties));
        }

        public void WSTrackEvent(string category, string action, Dictionary<string, string> properties)
        {
            WSTrackEvent(category, action, null, properties);
        }

        private static string Format(Dictionary<string, string> properties)
        {
            if (properties == null || properties.Count == 0)
            {
                return null;
            }
            StringBuilder builder = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in properties)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append(pair.Key).Append('=').Append(pair.Value);
            }
            return builder.ToString();
        }

        private void Write(string kind, string category, string action, string label, string value)
        {
            StringBuilder line = new StringBuilder("<GA> ");
            line.Append(kind).Append(" [").Append(product).Append(' ').Append(version).Append("] ");
            line.Append(category).Append(" / ").Append(action);
            if (!string.IsNullOrEmpty(label))
            {
                line.Append(" / ").Append(label);
            }
            if (!string.IsNullOrEmpty(value))
            {
                line.Append(" (").Append(value).Append(')');
            }
            Trace.WriteLine(line.ToString());
        }
    }
}
