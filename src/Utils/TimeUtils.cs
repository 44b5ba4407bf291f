using System;

namespace ValneTec.Utils
{
    /// <summary>
    /// US Pacific and Eastern time, with daylight saving as the time-zone rules give it.
    /// </summary>
    public static class TimeUtils
    {
        /// <summary>
        /// The current Pacific time, which log lines are stamped with.
        /// </summary>
        public static DateTime PST_Now
        {
            get
            {
                return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, FindZone("Pacific Standard Time", "America/Los_Angeles"));
            }
        }

        /// <summary>
        /// The Eastern time of a UTC date; e.g. 2021-04-22 00:00 UTC gives 2021-04-21 20:00.
        /// </summary>
        public static DateTime ConvertUTCToESTDate(DateTime utc)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), FindZone("Eastern Standard Time", "America/New_York"));
        }

        /// <summary>
        /// Windows names the zones by their Windows id, other systems by their IANA id.
        /// </summary>
        private static TimeZoneInfo FindZone(string windowsId, string ianaId)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(windowsId);
            }
            catch (TimeZoneNotFoundException)
            {
                return TimeZoneInfo.FindSystemTimeZoneById(ianaId);
            }
        }
    }
}
