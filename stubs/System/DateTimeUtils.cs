// Replacement for the outside helper System.DateTimeUtils: Unix time (seconds since 1970, UTC) to and from DateTime.
namespace System
{
    public static class DateTimeUtils
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Local time of a Unix time in seconds.
        /// </summary>
        public static DateTime DateTimeFromEpoch(long seconds)
        {
            return Epoch.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// Unix time in seconds; an unspecified kind counts as local time.
        /// </summary>
        public static long ToEpoch(DateTime time)
        {
            DateTime utc = time.Kind == DateTimeKind.Utc ? time : time.ToUniversalTime();
            return (long)Math.Floor((utc - Epoch).TotalSeconds);
        }
    }
}
