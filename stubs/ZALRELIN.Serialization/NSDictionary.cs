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

        /// <summary>
        /// Null when the file is missing or not a dictionary property list.
        /// </summary>
        public static NSDictionary FromFile(string fileName)
        {
            try
            {
                return File.Exists(fileName) ? FromData(File.ReadAllBytes(fileName), NSPropertyListFormat.Binary) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Save(Stream stream, NSPropertyListFormat format)
        {
            if (format == NSPropertyListFormat.Binary)
                BinaryPropertyListWriter.Write(stream, this);
            else
                PropertyListParser.SaveAsXml(this, stream);
        }

        public void Save(string fileName, NSPropertyListFormat format)
        {
            using (var stream = File.Create(fileName))
                Save(stream, format);
        }

        public byte[] ToData(NSPropertyListFormat format)
        {
            using (var stream = new MemoryStream())
            {
                Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The text of <paramref name="key"/>; empty when it is missing, or the value's text when it is not a string.
        /// </summary>
        public string TryGetString(string key)
        {
            NSObject value;
            if (key == null || !TryGetValue(key, out value) || value == null)
                return string.Empty;
            var text = value as NSString;
            return text != null ? text.Content : value.ToString();
        }

        /// <summary>
        /// The value of <paramref name="key"/> converted to <typeparamref name="T"/>; <paramref name="defaultValue"/> when missing or not convertible.
        /// </summary>
        public T TryGetValue<T>(string key, T defaultValue)
        {
            NSObject value;
            if (key == null || !TryGetValue(key, out value) || value == null)
                return defaultValue;
            try
            {
                object plain = value.ToObject();
                if (plain is T)
                    return (T)plain;
                return (T)System.Convert.ChangeType(plain, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Finds the first key whose value is the string <paramref name="value"/>.
        /// </summary>
        public bool TryFindKey(string value, out string key)
        {
            foreach (var pair in this)
            {
                var text = pair.Value as NSString;
                if (text != null && text.Content == value)
                {
                    key = pair.Key;
                    return true;
                }
            }
            key = null;
            return false;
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

        public override string ToString()
        {
            return ToXmlPropertyList();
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
