// Replacement for the outside Syromex.CBS.CustomizeClient: reads the reseller customization file (Customization.xml) when there is one; without it every value is empty and the callers use their own fallbacks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Syromex.CBS
{
    /// <summary>
    /// The file is any XML document; a value is the text of the first element without child
    /// elements that is named after its key. The same values serve every language.
    /// </summary>
    public static class CustomizeClient
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Product id of the customized build, or empty.
        /// </summary>
        public static string PID
        {
            get { return StringInfo("PID"); }
        }

        /// <summary>
        /// Page where the product is bought, or empty.
        /// </summary>
        public static string OrderPage
        {
            get { return StringInfo("OrderPage"); }
        }

        public static void Init(string fileName, string language)
        {
            values.Clear();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                Trace.WriteLine("<CBS> no customization file: " + fileName);
                return;
            }
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlElement element in document.DocumentElement.SelectNodes("descendant-or-self::*[not(*)]"))
            {
                if (!values.ContainsKey(element.LocalName))
                {
                    values[element.LocalName] = element.InnerText.Trim();
                }
            }
            Trace.WriteLine(string.Format("<CBS> {0} values read from {1}", values.Count, fileName));
        }

        /// <summary>
        /// The customized value of key, or empty when the file has none.
        /// </summary>
        public static string StringInfo(string key)
        {
            string value;
            if (values.TryGetValue(key, out value))
            {
                return value;
            }
            return string.Empty;
        }
    }
}
