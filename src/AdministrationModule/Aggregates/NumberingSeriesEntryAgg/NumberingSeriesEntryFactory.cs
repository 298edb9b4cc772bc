/*
 * Creates a numbering series entry for a given series and sequential number.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesEntryAgg
{
    public static class NumberingSeriesEntryFactory
    {
        public static NumberingSeriesEntry CreateNumberingSeriesEntry(Guid numberingSeriesId, int sequentialNumber)
        {
            // Status and Reference are not set here, so they keep their defaults of zero and null.
            var obj = new NumberingSeriesEntry 
            {
                NumberingSeriesId = numberingSeriesId,
                SequentialNumber = sequentialNumber
            };
            obj.GenerateNewIdentity();
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
