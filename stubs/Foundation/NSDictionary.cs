// Replacement for the Mac host's Foundation.NSDictionary: a dictionary read from an XML property list file (leaves kept as NSString of their text; arrays and binary plists are not read).
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace Foundation
{
    public class NSDictionary : NSObject
    {
        readonly Dictionary<string, NSObject> items = new Dictionary<string, NSObject>();

        NSDictionary() : base(NSObjectFlag.Empty)
        {
        }

        /// <summary>
        /// The top-level dictionary of the plist at path; null when the file is missing or is not
        /// an XML plist holding a dictionary.
        /// </summary>
        public static NSDictionary FromFile(string path)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(path, settings))
                {
                    XElement root = XDocument.Load(reader).Root;
                    XElement dict = root == null ? null : (root.Name == "dict" ? root : root.Element("dict"));
                    return dict == null ? null : Read(dict);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        static NSDictionary Read(XElement dict)
        {
            NSDictionary result = new NSDictionary();
            string key = null;
            foreach (XElement e in dict.Elements())
            {
                if (e.Name == "key")
                {
                    key = e.Value;
                    continue;
                }
                if (key == null)
                {
                    continue;
                }
                if (e.Name == "dict")
                {
                    result.items[key] = Read(e);
                }
                else if (e.Name == "true" || e.Name == "false")
                {
                    result.items[key] = new NSString(e.Name == "true" ? "1" : "0");
                }
                else if (e.Name != "array")
                {
                    result.items[key] = new NSString(e.Value);
                }
                key = null;
            }
            return result;
        }

        /// <summary>
        /// The value stored under key, or null when there is none.
        /// </summary>
        public NSObject ObjectForKey(NSObject key)
        {
            NSObject value;
            return key != null && items.TryGetValue(key.ToString(), out value) ? value : null;
        }
    }
}
