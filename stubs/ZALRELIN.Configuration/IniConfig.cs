// Replacement for the outside ZALRELIN.Configuration.IniConfig: settings kept in an INI file ([section] key=value), written back on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ZALRELIN.Configuration
{
    public class IniConfig
    {
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        private readonly object sync = new object();
        // Sections and keys in file order; names compare without case, as Windows INI files do.
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public IniConfig(string fileName)
        {
            FileName = fileName;
            Load();
        }

        public string FileName { get; private set; }

        public string ReadValue(string section, string key, string defaultValue)
        {
            lock (sync)
            {
                var entries = FindSection(section, false);
                if (entries != null)
                {
                    int index = IndexOfKey(entries, key);
                    if (index >= 0)
                        return entries[index].Value;
                }
                return defaultValue;
            }
        }

        public void WriteValue(string section, string key, string value)
        {
            if (string.IsNullOrEmpty(key))
                return;
            lock (sync)
            {
                var entries = FindSection(section, true);
                var entry = new KeyValuePair<string, string>(key, (value ?? string.Empty).Replace("\r", " ").Replace("\n", " "));
                int index = IndexOfKey(entries, key);
                if (index >= 0)
                    entries[index] = entry;
                else
                    entries.Add(entry);
                Save();
            }
        }

        public void DeleteKey(string section, string key)
        {
            lock (sync)
            {
                var entries = FindSection(section, false);
                int index = entries == null ? -1 : IndexOfKey(entries, key);
                if (index >= 0)
                {
                    entries.RemoveAt(index);
                    Save();
                }
            }
        }

        public bool ReadBool(string section, string key, bool defaultValue)
        {
            string value = ReadValue(section, key, null);
            bool result;
            if (bool.TryParse(value, out result))
                return result;
            int number;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number != 0;
            return defaultValue;
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteValue(section, key, value ? "True" : "False");
        }

        public int ReadInt(string section, string key, int defaultValue)
        {
            int result;
            return int.TryParse(ReadValue(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteValue(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public float ReadFloat(string section, string key, float defaultValue)
        {
            float result;
            return float.TryParse(ReadValue(section, key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void WriteFloat(string section, string key, float value)
        {
            WriteValue(section, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public DateTime ReadDateTime(string section, string key, DateTime defaultValue)
        {
            string value = ReadValue(section, key, null);
            DateTime result;
            if (DateTime.TryParseExact(value, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)
                || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return defaultValue;
        }

        public void WriteDateTime(string section, string key, DateTime value)
        {
            WriteValue(section, key, value.ToString(DateTimeFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The key names of <paramref name="section"/>, in file order.
        /// </summary>
        public string[] ReadSectionNames(string section)
        {
            lock (sync)
            {
                var entries = FindSection(section, false);
                return entries == null ? new string[0] : entries.Select(e => e.Key).ToArray();
            }
        }

        /// <summary>
        /// The values of <paramref name="section"/>, in file order.
        /// </summary>
        public string[] ReadSectionValues(string section)
        {
            lock (sync)
            {
                var entries = FindSection(section, false);
                return entries == null ? new string[0] : entries.Select(e => e.Value).ToArray();
            }
        }

        public Dictionary<string, string> ReadSection(string section)
        {
            lock (sync)
            {
                var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var entries = FindSection(section, false);
                if (entries != null)
                    foreach (var entry in entries)
                        result[entry.Key] = entry.Value;
                return result;
            }
        }

        private List<KeyValuePair<string, string>> FindSection(string section, bool create)
        {
            section = section ?? string.Empty;
            foreach (var pair in sections)
                if (string.Equals(pair.Key, section, StringComparison.OrdinalIgnoreCase))
                    return pair.Value;
            if (!create)
                return null;
            var entries = new List<KeyValuePair<string, string>>();
            sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(section, entries));
            return entries;
        }

        private static int IndexOfKey(List<KeyValuePair<string, string>> entries, string key)
        {
            return entries.FindIndex(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        private void Load()
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
                return;
            List<KeyValuePair<string, string>> current = null;
            foreach (string rawLine in File.ReadAllLines(FileName, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                    continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    current = FindSection(line.Substring(1, line.Length - 2).Trim(), true);
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals <= 0)
                    continue;
                if (current == null)
                    current = FindSection(string.Empty, true);
                string key = line.Substring(0, equals).Trim();
                string value = line.Substring(equals + 1).Trim();
                int index = IndexOfKey(current, key);
                if (index < 0)
                    current.Add(new KeyValuePair<string, string>(key, value));
            }
        }

        private void Save()
        {
            if (string.IsNullOrEmpty(FileName))
                return;
            var text = new StringBuilder();
            foreach (var pair in sections)
            {
                if (pair.Value.Count == 0)
                    continue;
                text.Append('[').Append(pair.Key).Append(']').AppendLine();
                foreach (var entry in pair.Value)
                    text.Append(entry.Key).Append('=').Append(entry.Value).AppendLine();
                text.AppendLine();
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(FileName));
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllText(FileName, text.ToString(), new UTF8Encoding(false));
        }
    }
}
