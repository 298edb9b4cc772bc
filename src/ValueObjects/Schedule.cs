/*
 * Value object for a repeat frequency plus two flags, RebaseDueDate and UseStartDate, all set once
 * through the constructor.
 */
namespace Domain.MainBoundedContext.ValueObjects
{

    public class Schedule : Seedwork.ValueObject<Schedule>
    {
        public short Frequency { get; private set; }
        public bool RebaseDueDate { get; private set; }
        public bool UseStartDate { get; private set; }
        public Schedule(int frequency, bool rebaseDueDate, bool useStartDate)
        {
            // Under unchecked arithmetic, a frequency of 40000 wraps to -25536.
            Frequency = (short)frequency;
            RebaseDueDate = rebaseDueDate;
            UseStartDate = useStartDate;
        }
        private Schedule() { }
    }
}
