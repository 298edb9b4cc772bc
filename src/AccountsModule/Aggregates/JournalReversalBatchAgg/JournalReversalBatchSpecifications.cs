/*
 * Specifications for journal reversal batches: an always-true default, and a filter by status and
 * CreatedDate window with optional free text, built the same way as the inter-account transfer
 * batch filters.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalReversalBatchAgg
{
    public static class JournalReversalBatchSpecifications
    {
        public static Specification<JournalReversalBatch> DefaultSpec()
        {
            Specification<JournalReversalBatch> specification = new TrueSpecification<JournalReversalBatch>();
            return specification;
        }


        /// <summary>
        /// The end date goes through UberUtil.AdjustTimeSpan before it becomes the inclusive upper
        /// bound, and the status must match exactly.
        /// </summary>
        public static Specification<JournalReversalBatch> JournalReversalBatchWithStatus(int status, DateTime startDate, DateTime endDate, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<JournalReversalBatch> specification = new DirectSpecification<JournalReversalBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            if (!String.IsNullOrWhiteSpace(text))
            {
                // Unlike the transfer batch filters, the text here also matches the branch
                // description, so the text part ORs three Contains tests.
                DirectSpecification<JournalReversalBatch> branchSpec = new DirectSpecification<JournalReversalBatch>(c => c.Branch.Description.Contains(text));
                DirectSpecification<JournalReversalBatch> remarksSpec = new DirectSpecification<JournalReversalBatch>(c => c.Remarks.Contains(text));
                DirectSpecification<JournalReversalBatch> createdBySpec = new DirectSpecification<JournalReversalBatch>(c => c.CreatedBy.Contains(text));

                Specification<JournalReversalBatch> textSpec = branchSpec | remarksSpec | createdBySpec;

                int batchNumber = 0;
                // A numeric reading of the text adds one more OR branch on BatchNumber. Text such
                // as "report" skips it and searches only the branch, remarks and creator.
                if (int.TryParse(text.StripPunctuation(), out batchNumber))
                {
                    DirectSpecification<JournalReversalBatch> batchNumberSpec = new DirectSpecification<JournalReversalBatch>(x => x.BatchNumber == batchNumber);
                    textSpec = textSpec | batchNumberSpec;
                }

                specification = specification & textSpec;
            }

            return specification;
        }

    }
}
