// Replacement for the Mac host's Foundation.NSDictionary: a dictionary read from a property list file, handed on to plist-cil (leaves kept as NSString of their text).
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
        /// The value stored under key, or null when there is none.
        /// </summary>
        public Foundation.NSObject ObjectForKey(Foundation.NSObject key)
        {
            Claunia.PropertyList.NSObject value;
            if (key == null || !items.TryGetValue(key.ToString(), out value))
            {
                return null;
            }
            Claunia.PropertyList.NSDictionary dict = value as Claunia.PropertyList.NSDictionary;
            return dict != null ? new NSDictionary(dict) : (Foundation.NSObject)new NSString(value.ToString());
        }
    }
}
