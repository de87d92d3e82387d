// Replacement for the outside ZALRELIN.Common.StringUtils: small string helpers.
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
