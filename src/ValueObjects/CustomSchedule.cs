using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The custom schedule part of an EventRegister's timing, beside Duration, TimeDuration and
    /// ScheduleEnd. It declares no members, so it holds no values.
    /// </summary>
    public class CustomSchedule : ValueObject<CustomSchedule>
    {
        public CustomSchedule() { }
    }
}
