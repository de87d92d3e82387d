// Replacement for the outside ZALRELIN.Common.StringUtils: small string helpers.
using System.Collections.Generic;
using System.Linq;

namespace ZALRELIN.Common
{
    public static class StringUtils
    {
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
