/*
 * Value object holding a start and end date; the constructor accepts any pair, including an end
 * before the start.
 */
namespace Domain.MainBoundedContext.ValueObjects
{

    public class Duration : Seedwork.ValueObject<Duration>
    {
        public System.DateTime StartDate { get; private set; }
        public System.DateTime EndDate { get; private set; }
        public Duration(System.DateTime startDate, System.DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }
        private Duration() { }
    }
}
