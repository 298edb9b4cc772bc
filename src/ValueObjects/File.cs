/*
 * Wraps a byte buffer as a value object, and the constructor keeps the caller's array reference
 * rather than a copy.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class File : ValueObject< File>
    {
        public byte[] Buffer { get; private set; }
        public File(byte[] buffer)
        {
            Buffer = buffer;
        }
        private File() { }
    }
}
