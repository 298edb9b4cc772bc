/*
 * Value object recording a treasury trail: a byte type plus the id and description of a source and
 * of a destination, all fixed at construction.
 */
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class TreasuryTrail : Seedwork.ValueObject<TreasuryTrail>
    {

        public byte Type { get; private set; }
        public System.Guid SourceId { get; private set; }
        public string SourceDescription { get; private set; }
        public System.Guid DestinationId { get; private set; }
        public string DestinationDescription { get; private set; }
        public TreasuryTrail(int type, Guid sourceId, string sourceDescription, System.Guid destinationId, string destinationDescription)
        {
            // Under unchecked arithmetic, a type of 256 is stored as 0; the descriptions are kept
            // as given, null included.
            Type = (byte)type;
            SourceId = sourceId;
            SourceDescription = sourceDescription;
            DestinationId = destinationId;
            DestinationDescription = destinationDescription;
        }

        private TreasuryTrail() { }
    }
}
