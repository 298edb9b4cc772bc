/*
 * Builds the query filter for listing bulk message batches: a created-date window and an exact
 * status, optionally narrowed by a free-text search. The text may match the branch description,
 * message body, reference or creator, or, when it reads as a whole number, the batch number.
 */
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchAgg
{
    public static class BulkMessageBatchSpecifications
    {
        public static Specification<BulkMessageBatch> BulkMessageBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // Both date bounds are inclusive.
            Specification<BulkMessageBatch> specification = new DirectSpecification<BulkMessageBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<BulkMessageBatch>(c => c.Branch.Description.Contains(text));
                var spec2 = new DirectSpecification<BulkMessageBatch>(c => c.MessageBody.Contains(text));
                var spec3 = new DirectSpecification<BulkMessageBatch>(c => c.Reference.Contains(text));
                var spec4 = new DirectSpecification<BulkMessageBatch>(c => c.CreatedBy.Contains(text));
                Specification<BulkMessageBatch> textSpecification = spec1 | spec2 | spec3 | spec4;
                
                int number = 0;
                // Punctuation is stripped before parsing; text that still fails to parse as an
                // Int32 adds no batch-number alternative.
                if (Int32.TryParse(text.StripPunctuation(), out number))
                {
                    var spec5 = new DirectSpecification<BulkMessageBatch>(x => x.BatchNumber == number);
                    textSpecification |= spec5;
                }

                // The text alternatives are ORed together and then ANDed onto the date and status
                // filter, so a search can only narrow the result.
                specification &= textSpecification;
            }

            return specification;
        }
    }
}
