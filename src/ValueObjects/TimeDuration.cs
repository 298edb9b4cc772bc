/*
 * Value object holding a start and end time as TimeSpan values; no check ties the two together or
 * limits their range.
 */
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class TimeDuration : Seedwork.ValueObject<TimeDuration>
    {
        public TimeSpan StartTime { get; private set; }
        public TimeSpan EndTime { get; private set; }
        public TimeDuration(TimeSpan startTime, TimeSpan endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }
        private TimeDuration() { }
    }
}
