/*
 * Holds one nested enumeration of three record states, with explicit values 0, 1 and 2.
 */
namespace Infrastructure.Crosscutting.Framework.Extensions
{
    public static class BaseEnum
    {
        public enum RecordStatusValue
        {
            Taken = 0,
            Returned = 1,
            Disposed = 2
        }
    }
}
