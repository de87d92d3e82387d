// Replacement for the outside Syromex.CBS.CustomizeClient: reads the reseller customization file (Customization.xml) when there is one; without it every value is empty and the callers use their own fallbacks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Syromex.CBS
{
    /// <summary>
    /// The file is any XML document; a value is the text of an element named after its key, or
    /// of an element whose "name" (or "key") attribute is the key, or that attribute's "value".
    /// An element under a "lang" (or "lan") attribute naming the current language wins over one
    /// without; elements for other languages are skipped.
    /// </summary>
    public static class CustomizeClient
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, string> languageValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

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
            languageValues.Clear();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                Trace.WriteLine("<CBS> no customization file: " + fileName);
                return;
            }
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlElement element in document.DocumentElement.SelectNodes("descendant-or-self::*"))
            {
                string lang = null;
                for (XmlNode node = element; node is XmlElement && lang == null; node = node.ParentNode)
                {
                    lang = Attribute((XmlElement)node, "lang", "lan");
                }
                Dictionary<string, string> target = values;
                if (lang != null)
                {
                    if (!string.Equals(lang, language, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    target = languageValues;
                }
                string key = Attribute(element, "name", "key") ?? element.LocalName;
                string value = Attribute(element, "value");
                if (value == null)
                {
                    // Group elements hold other entries, not a value of their own.
                    if (element.SelectSingleNode("*") != null)
                    {
                        continue;
                    }
                    value = element.InnerText;
                }
                if (!target.ContainsKey(key))
                {
                    target[key] = value.Trim();
                }
            }
            Trace.WriteLine(string.Format("<CBS> {0} values read from {1}", values.Count + languageValues.Count, fileName));
        }

        /// <summary>
        /// The customized value of key, or empty when the file has none.
        /// </summary>
        public static string StringInfo(string key)
        {
            string value;
            if (languageValues.TryGetValue(key, out value) || values.TryGetValue(key, out value))
            {
                return value;
            }
            return string.Empty;
        }

        private static string Attribute(XmlElement element, params string[] names)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                foreach (string name in names)
                {
                    if (string.Equals(attribute.LocalName, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return attribute.Value;
                    }
                }
            }
            return null;
        }
    }
}
