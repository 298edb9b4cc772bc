using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The header record of an electronic journal file. The journal full-text search matches its
    /// FileSerialNumber.
    /// </summary>
    public class HeaderRecord : ValueObject<HeaderRecord>
    {
        public string FileSerialNumber { get; private set; }

        /// <summary>
        /// Parameterless constructor for Entity Framework materialization.
        /// </summary>
        private HeaderRecord() { }

        public HeaderRecord(string fileSerialNumber)
        {
            FileSerialNumber = fileSerialNumber;
        }
    }
}
