using System;

namespace ZALRELIN.Device.Base.Utility
{
    /// <summary>
    /// Times are stored in UTC and shown in local time; DateTime.MinValue (no time) stays as it is.
    /// </summary>
    public static class DateTimeUtility
    {
        public static DateTime LocalToUtc(DateTime time)
        {
            if (time == DateTime.MinValue || time.Kind == DateTimeKind.Utc)
            {
                return time;
            }
            return DateTime.SpecifyKind(time, DateTimeKind.Local).ToUniversalTime();
        }

        public static DateTime UtcToLocal(DateTime time)
        {
            if (time == DateTime.MinValue || time.Kind == DateTimeKind.Local)
            {
                return time;
            }
            return DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
