using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The trailer record of an electronic journal file, stored beside its HeaderRecord. It
    /// declares no members, so it holds no values.
    /// </summary>
    public class TrailerRecord : ValueObject<TrailerRecord>
    {
        public TrailerRecord() { }
    }
}
