using System;

namespace Infrastructure.Crosscutting.Framework.Utils
{
    public static class UberUtil
    {
        /// <summary>
        /// Stretches a date-only end date (midnight) to the last instant of that day, so an
        /// inclusive upper bound still covers rows from later that day. A date with a time of day
        /// is returned as given.
        /// </summary>
        public static DateTime AdjustTimeSpan(this DateTime date)
        {
            return date.TimeOfDay == TimeSpan.Zero ? date.AddDays(1).AddTicks(-1) : date;
        }
    }
}
