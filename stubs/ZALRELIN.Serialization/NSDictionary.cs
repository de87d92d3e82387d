// Replacement for the outside ZALRELIN.Serialization.NSDictionary: a property-list dictionary, read and written by the plist-cil package.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Claunia.PropertyList;

namespace ZALRELIN.Serialization
{
    public class NSDictionary : Claunia.PropertyList.NSDictionary
    {
        public NSDictionary()
        {
        }

        /// <summary>
        /// A copy of a plist-cil dictionary; nested dictionaries become this type too.
        /// </summary>
        public NSDictionary(Claunia.PropertyList.NSDictionary source)
        {
            if (source != null)
                foreach (var pair in source)
                    Add(pair.Key, Convert(pair.Value));
        }

        /// <summary>
        /// Parses binary, XML or text property-list bytes (the format is recognised from the data).
        /// Null when they do not hold a dictionary.
        /// </summary>
        public static NSDictionary FromData(byte[] data, NSPropertyListFormat format)
        {
            if (data == null || data.Length == 0)
                return null;
            return Wrap(PropertyListParser.Parse(data));
        }

        public static NSDictionary FromStream(Stream stream, NSPropertyListFormat format)
        {
            return FromStream(stream);
        }

        public static NSDictionary FromStream(Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            return FromData(buffer.ToArray(), NSPropertyListFormat.Binary);
        }

        public void Save(Stream stream, NSPropertyListFormat format)
        {
            if (format == NSPropertyListFormat.Binary)
                BinaryPropertyListWriter.Write(stream, this);
            else
                PropertyListParser.SaveAsXml(this, stream);
        }

        /// <summary>
        /// Plain .NET values (strings, numbers, dates, byte arrays, object arrays, nested dictionaries).
        /// </summary>
        public static explicit operator Dictionary<string, object>(NSDictionary dictionary)
        {
            if (dictionary == null)
                return null;
            return dictionary.ToDictionary(p => p.Key, p => p.Value == null ? null : p.Value.ToObject());
        }

        private static NSDictionary Wrap(NSObject parsed)
        {
            var dictionary = parsed as Claunia.PropertyList.NSDictionary;
            if (dictionary == null)
                return null;
            return dictionary as NSDictionary ?? new NSDictionary(dictionary);
        }

        internal static NSObject Convert(NSObject value)
        {
            var dictionary = value as Claunia.PropertyList.NSDictionary;
            if (dictionary != null && !(dictionary is NSDictionary))
                return new NSDictionary(dictionary);
            var array = value as NSArray;
            if (array != null)
            {
                var copy = new NSArray(array.Count);
                foreach (NSObject item in array)
                    copy.Add(Convert(item));
                return copy;
            }
            return value;
        }
    }
}
