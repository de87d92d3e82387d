// Replacement for the outside helper System.DateTimeUtils: Unix time (seconds or milliseconds since 1970, UTC) to and from DateTime.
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
        /// Local time of a Unix time; values too large for seconds are taken as milliseconds (Java/Android times).
        /// </summary>
        public static DateTime DateTimeFrom1970(long time)
        {
            if (Math.Abs(time) > 100000000000L)
                return Epoch.AddMilliseconds(time).ToLocalTime();
            return Epoch.AddSeconds(time).ToLocalTime();
        }

        public static DateTime DateTimeFrom1970(double time)
        {
            if (Math.Abs(time) > 100000000000d)
                return Epoch.AddMilliseconds(time).ToLocalTime();
            return Epoch.AddSeconds(time).ToLocalTime();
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
