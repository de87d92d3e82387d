// Replacement for the outside WUL.Localization.ML multi-language text table: GetText gives the default text unless a language table is loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WUL.Localization
{
    /// <summary>
    /// Texts by key. A language file is UTF-8 text of <c>key=value</c> lines (<c>\n</c> in a value is
    /// a line break); its name without extension is the language id. With no table loaded, or a key
    /// missing from it, GetText returns the text the caller passes.
    /// </summary>
    public static class ML
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, string> languageFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<string, string> table;

        public static string GetText(string key)
        {
            return GetText(key, key);
        }

        public static string GetText(string key, string defaultValue)
        {
            lock (sync)
            {
                string value;
                if (table != null && key != null && table.TryGetValue(key, out value))
                    return value;
            }
            return defaultValue;
        }

        /// <summary>Finds the language files matching <paramref name="pattern"/> beside the program and in its Languages folder.</summary>
        public static void LoadDefaultLanguages(string pattern)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            lock (sync)
            {
                foreach (string dir in new[] { baseDir, Path.Combine(baseDir, "Languages") })
                {
                    if (!Directory.Exists(dir)) continue;
                    foreach (string file in Directory.GetFiles(dir, pattern))
                        languageFiles[Path.GetFileNameWithoutExtension(file)] = file;
                }
            }
        }

        /// <summary>Loads the table of language <paramref name="id"/>; an unknown id leaves the default texts.</summary>
        public static void LoadLangResById(string id)
        {
            Dictionary<string, string> loaded = null;
            lock (sync)
            {
                string file;
                if (id != null && languageFiles.TryGetValue(id, out file))
                {
                    loaded = new Dictionary<string, string>(StringComparer.Ordinal);
                    foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    {
                        int eq = line.IndexOf('=');
                        if (eq <= 0 || line.StartsWith("#") || line.StartsWith(";")) continue;
                        loaded[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
                    }
                }
                table = loaded;
            }
        }
    }
}
