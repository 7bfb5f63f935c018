using System;

namespace ZentaRex.Application.Shared.ZentaRex.Dto
{
    public static class Extensions
    {
        /// <summary>
        /// The UTC date of a count of seconds since the Unix epoch.
        /// </summary>
        public static DateTime FromUnixTimeSeconds(long seconds)
        {
            return DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime;
        }
    }
}
