/*
 * Builds debit-batch query specifications: a match-all default, and a filter by status and
 * CreatedDate window, narrowed further by optional search text over descriptions, reference,
 * creator and batch number.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchAgg
{
    public static class DebitBatchSpecifications
    {
        public static Specification<DebitBatch> DefaultSpec()
        {
            return new TrueSpecification<DebitBatch>();
        }

        public static Specification<DebitBatch> DebitBatchesWithStatus(int status, DateTime startDate, DateTime endDate, string text)
        {
            // The end date is passed through UberUtil.AdjustTimeSpan before it is used as the
            // inclusive upper bound.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<DebitBatch> specs = new DirectSpecification<DebitBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var branchNameSpec = new DirectSpecification<DebitBatch>(c => c.Branch.Description.Contains(text));
                var referenceSpec = new DirectSpecification<DebitBatch>(c => c.Reference.Contains(text));
                var debitTypeSpec = new DirectSpecification<DebitBatch>(c => c.DebitType.Description.Contains(text));
                var createdBySpec = new DirectSpecification<DebitBatch>(c => c.CreatedBy.Contains(text));

                // Any one of these four fields containing the text is enough, since they are OR-ed
                // together.
                Specification<DebitBatch> textSpecs = branchNameSpec | referenceSpec | debitTypeSpec | createdBySpec;

                int batchNumber = 0;

                // A numeric search also tries BatchNumber: if the stripped text parses to 42,
                // batch 42 matches as well as any text hits; otherwise no number filter is added.
                if(int.TryParse(text.StripPunctuation(), out batchNumber))
                {
                    var batchNumberSpec = new DirectSpecification<DebitBatch>(x => x.BatchNumber == batchNumber);
                    textSpecs |= batchNumberSpec;
                }

                specs &= textSpecs;
            }

            return specs;
        }
    }
}
