// Replacement for the outside ZALRELIN.Common.StringUtils: small string helpers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZALRELIN.Common
{
    public static class StringUtils
    {
        /// <summary>
        /// Lower case (invariant); null stays null.
        /// </summary>
        public static string SafeToLower(string text)
        {
            return text == null ? null : text.ToLowerInvariant();
        }

        public static string UpperFirstChar(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return char.ToUpper(text[0], CultureInfo.InvariantCulture) + text.Substring(1);
        }

        /// <summary>
        /// Same strings in any order (each counted), without case; two nulls are equal.
        /// </summary>
        public static bool StringArrayEquals(IEnumerable<string> first, IEnumerable<string> second)
        {
            if (first == null || second == null)
                return first == null && second == null;
            var a = first.Select(s => s ?? string.Empty).OrderBy(s => s, StringComparer.OrdinalIgnoreCase).ToList();
            var b = second.Select(s => s ?? string.Empty).OrderBy(s => s, StringComparer.OrdinalIgnoreCase).ToList();
            return a.SequenceEqual(b, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The items' ToString() joined by <paramref name="separator"/>, skipping nulls.
        /// </summary>
        public static string Join<T>(string separator, IEnumerable<T> items)
        {
            if (items == null)
                return string.Empty;
            return string.Join(separator, items.Where(i => i != null).Select(i => i.ToString()));
        }
    }
}
