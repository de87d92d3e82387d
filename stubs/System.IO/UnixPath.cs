// Replacement for the outside helper System.IO.UnixPath: paths with '/' separators (phone paths).
namespace System.IO
{
    public static class UnixPath
    {
        public const char DirectorySeparatorChar = '/';
        private static readonly char[] InvalidFileNameChars = { '/', '\\', ':', '*', '?', '"', '<', '>', '|', '\0' };
        private static readonly char[] InvalidPathChars = { '\\', ':', '*', '?', '"', '<', '>', '|', '\0' };

        public static string GetFileName(string path)
        {
            if (path == null) return null;
            return path.Substring(path.LastIndexOf(DirectorySeparatorChar) + 1);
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
