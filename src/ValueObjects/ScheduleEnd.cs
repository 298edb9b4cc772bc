/*
 * Describes how a schedule ends with a type code, an optional end date and an occurrence count,
 * all set once by the public constructor and held unchanged.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class ScheduleEnd : ValueObject<ScheduleEnd>
    {
        public byte Type { get; private set; }
        public DateTime? EndDate { get; private set; }
        public short Occurrences { get; private set; }
        private ScheduleEnd() { }
        public ScheduleEnd(byte type, DateTime? endDate, short occurrences)
        {
            Type = type;
            EndDate = endDate;
            Occurrences = occurrences;
        }
    }
}
