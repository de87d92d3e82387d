// Replacement for the Mac host's Foundation.NSDictionary: a dictionary read from a property list file by plist-cil; its values are handed back as NSString of their text.
using System;
using Claunia.PropertyList;

namespace Foundation
{
    public class NSDictionary : NSObject
    {
        readonly Claunia.PropertyList.NSDictionary items;

        NSDictionary(Claunia.PropertyList.NSDictionary items) : base(NSObjectFlag.Empty)
        {
            this.items = items;
        }

        /// <summary>
        /// The top-level dictionary of the plist at path; null when the file is missing or is not
        /// a property list holding a dictionary.
        /// </summary>
        public static NSDictionary FromFile(string path)
        {
            try
            {
                Claunia.PropertyList.NSDictionary items = PropertyListParser.Parse(path) as Claunia.PropertyList.NSDictionary;
                return items == null ? null : new NSDictionary(items);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The text of the value stored under key (the program reads only strings), or null when
        /// there is none.
        /// </summary>
        public Foundation.NSObject ObjectForKey(Foundation.NSObject key)
        {
            Claunia.PropertyList.NSObject value;
            if (key == null || !items.TryGetValue(key.ToString(), out value))
            {
                return null;
            }
            return new NSString(value.ToString());
        }
    }
}
