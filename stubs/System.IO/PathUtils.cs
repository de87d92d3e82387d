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
            return UnixPath.ReplaceFileNameInvalidChars(fileName, replacement);
        }
    }
}
