// Replacement for the outside helper System.IO.PathUtils: local path helpers beside System.IO.Path.
namespace System.IO
{
    public static class PathUtils
    {
        public static string Combine(params string[] paths)
        {
            return Path.Combine(paths);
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
