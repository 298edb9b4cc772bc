using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class TrailerRecord : ValueObject<TrailerRecord>
    {
        public TrailerRecord() { }
    }
}
