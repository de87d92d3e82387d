// Replacement for the outside helper namespace System.Ext: extension methods that make file and path names safe.
using System.IO;

namespace System.Ext
{
    public static class StringExtensions
    {
        public static string ReplaceFileNameInvalidChars(this string fileName, char replacement = '_')
        {
            return UnixPath.ReplaceFileNameInvalidChars(fileName, replacement);
        }

        public static string ReplacePathInvalidChars(this string path, char replacement = '_')
        {
            return UnixPath.ReplacePathInvalidChars(path, replacement);
        }
    }
}
