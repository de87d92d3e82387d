// Replacement for the outside helper System.IO.PathUtils: local path helpers beside System.IO.Path.
using System.Linq;

namespace System.IO
{
    public static class PathUtils
    {
        /// <summary>
        /// Path.Combine over any number of parts.
        /// </summary>
        public static string Combine(params string[] paths)
        {
            return paths.Where(p => p != null).Aggregate(string.Empty, Path.Combine);
        }

        /// <summary>
        /// Replaces characters a file name may not hold (on any system) and control characters.
        /// </summary>
        public static string ReplaceFileNameInvalidChars(string fileName, char replacement = '_')
        {
            if (string.IsNullOrEmpty(fileName))
                return fileName;
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if (chars[i] < ' ' || Array.IndexOf(invalid, chars[i]) >= 0)
                    chars[i] = replacement;
            return new string(chars);
        }

        /// <summary>
        /// True when the file's extension (with or without dot, any case) is in <paramref name="extensions"/>.
        /// </summary>
        public static bool IsSupportFile(Collections.Generic.IEnumerable<string> extensions, string fileName)
        {
            string ext = Path.GetExtension(fileName ?? string.Empty).TrimStart('.');
            return extensions != null && extensions.Any(e => e != null && string.Equals(e.TrimStart('.', '*'), ext, StringComparison.OrdinalIgnoreCase));
        }
    }
}
