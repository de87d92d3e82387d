// Replacement for the outside helper System.IO.UnixPath: paths with '/' separators (phone paths).
using System.Linq;

namespace System.IO
{
    public static class UnixPath
    {
        public const char DirectorySeparatorChar = '/';
        private static readonly char[] InvalidFileNameChars = { '/', '\\', ':', '*', '?', '"', '<', '>', '|', '\0' };
        private static readonly char[] InvalidPathChars = { '\\', ':', '*', '?', '"', '<', '>', '|', '\0' };

        public static string Combine(params string[] paths)
        {
            string result = string.Empty;
            foreach (string part in paths.Where(p => !string.IsNullOrEmpty(p)))
            {
                if (part[0] == DirectorySeparatorChar || result.Length == 0)
                    result = part;
                else
                    result = result.TrimEnd(DirectorySeparatorChar) + DirectorySeparatorChar + part;
            }
            return result;
        }

        public static string GetFileName(string path)
        {
            if (path == null) return null;
            return path.Substring(path.LastIndexOf(DirectorySeparatorChar) + 1);
        }

        public static string GetDirectoryName(string path)
        {
            if (path == null) return null;
            int index = path.LastIndexOf(DirectorySeparatorChar);
            if (index < 0) return string.Empty;
            return index == 0 ? "/" : path.Substring(0, index);
        }

        public static string GetExtension(string path)
        {
            string name = GetFileName(path) ?? string.Empty;
            int index = name.LastIndexOf('.');
            return index < 0 ? string.Empty : name.Substring(index);
        }

        public static string GetExtensionWithoutDot(string path)
        {
            return GetExtension(path).TrimStart('.');
        }

        /// <summary>
        /// The name with the extension (given without dot) appended; an empty extension adds nothing.
        /// </summary>
        public static string CombineExtension(string name, string extension)
        {
            return string.IsNullOrEmpty(extension) ? name : name + "." + extension;
        }

        public static string GetFileNameWithoutExtension(string path)
        {
            string name = GetFileName(path);
            if (name == null) return null;
            int index = name.LastIndexOf('.');
            return index < 0 ? name : name.Substring(0, index);
        }

        public static string ReplaceDirectorySeparatorChars(string path)
        {
            return path == null ? null : path.Replace('\\', DirectorySeparatorChar);
        }

        public static string ReplaceFileNameInvalidChars(string fileName, char replacement = '_')
        {
            return Replace(fileName, InvalidFileNameChars, replacement);
        }

        public static string ReplacePathInvalidChars(string path, char replacement = '_')
        {
            return Replace(path, InvalidPathChars, replacement);
        }

        private static string Replace(string text, char[] invalid, char replacement)
        {
            if (string.IsNullOrEmpty(text)) return text;
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (Array.IndexOf(invalid, chars[i]) >= 0 || chars[i] < ' ')
                    chars[i] = replacement;
            return new string(chars);
        }
    }
}
