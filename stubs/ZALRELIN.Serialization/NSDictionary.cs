// Replacement for the outside ZALRELIN.Serialization.NSDictionary: a property-list dictionary, read and written by the plist-cil package.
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
        /// A copy of the top level of a plist-cil dictionary (nested values stay plist-cil objects).
        /// </summary>
        private NSDictionary(Claunia.PropertyList.NSDictionary source)
        {
            foreach (var pair in source)
                Add(pair.Key, pair.Value);
        }

        public static NSDictionary FromStream(Stream stream, NSPropertyListFormat format)
        {
            return FromStream(stream);
        }

        /// <summary>
        /// Parses binary, XML or text property-list data (the format is recognised from the data).
        /// Null when it does not hold a dictionary.
        /// </summary>
        public static NSDictionary FromStream(Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            if (buffer.Length == 0)
                return null;
            var dictionary = PropertyListParser.Parse(buffer.ToArray()) as Claunia.PropertyList.NSDictionary;
            return dictionary == null ? null : new NSDictionary(dictionary);
        }

        /// <summary>
        /// Writes the dictionary as a binary property list, the one format the callers store.
        /// </summary>
        public void Save(Stream stream, NSPropertyListFormat format)
        {
            BinaryPropertyListWriter.Write(stream, this);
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
    }
}
