using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class CustomSchedule : ValueObject<CustomSchedule>
    {
        public CustomSchedule() { }
    }
}
