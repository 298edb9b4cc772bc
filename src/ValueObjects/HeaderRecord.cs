using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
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
