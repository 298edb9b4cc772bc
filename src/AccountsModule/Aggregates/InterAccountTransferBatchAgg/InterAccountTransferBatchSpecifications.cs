/*
 * Builds query specifications for transfer batches: an always-true default, and two filters that
 * keep batches created inside a date window, optionally narrowed by free text. The status variant
 * also requires an exact Status match. Both methods OR the text conditions together, then AND the
 * result onto the date condition.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchAgg
{
    public static class InterAccountTransferBatchSpecifications
    {
        public static Specification<InterAccountTransferBatch> DefaultSpec()
        {
            Specification<InterAccountTransferBatch> specification = new TrueSpecification<InterAccountTransferBatch>();
            return specification;
        }

        public static Specification<InterAccountTransferBatch> InterAccountTransferBatchesWithStatus(int status, DateTime startDate, DateTime endDate, string text)
        {
            // The end date goes through UberUtil.AdjustTimeSpan before it becomes the inclusive
            // upper bound on CreatedDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // Status is a Byte on the entity and is compared with the int argument, so a status
            // above 255 never matches.
            Specification<InterAccountTransferBatch> specification = new DirectSpecification<InterAccountTransferBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            // Null, empty or whitespace text adds no text filter, leaving only the date and status
            // conditions.
            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<InterAccountTransferBatch> remarksSpec = new DirectSpecification<InterAccountTransferBatch>(c => c.Remarks.Contains(text));
                DirectSpecification<InterAccountTransferBatch> createdBySpec = new DirectSpecification<InterAccountTransferBatch>(c => c.CreatedBy.Contains(text));

                Specification<InterAccountTransferBatch> textSpec = createdBySpec | remarksSpec;

                int batchNumber = 0;
                // If the text parses as an integer once punctuation is stripped, it also matches
                // BatchNumber. For example, "42" finds batch 42 as well as any batch whose Remarks
                // or CreatedBy contains "42".
                if (int.TryParse(text.StripPunctuation(), out batchNumber))
                {
                    DirectSpecification<InterAccountTransferBatch> batchNumberSpec = new DirectSpecification<InterAccountTransferBatch>(x => x.BatchNumber == batchNumber);
                    textSpec = textSpec | batchNumberSpec;
                }

                // The combined text match is ANDed on, so it can only narrow the date and status
                // window, never widen it.
                specification = specification & textSpec;
            }

            return specification;
        }

        /// <summary>
        /// Uses the same date window and text matching as InterAccountTransferBatchesWithStatus,
        /// but with no status condition, and returns an ISpecification.
        /// </summary>
        public static ISpecification<InterAccountTransferBatch> InterAccountTransferBatchWithDateRangeAndFullText(DateTime startDate, DateTime endDate, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<InterAccountTransferBatch> specification = new DirectSpecification<InterAccountTransferBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<InterAccountTransferBatch> remarksSpec = new DirectSpecification<InterAccountTransferBatch>(c => c.Remarks.Contains(text));
                DirectSpecification<InterAccountTransferBatch> createdBySpec = new DirectSpecification<InterAccountTransferBatch>(c => c.CreatedBy.Contains(text));

                Specification<InterAccountTransferBatch> textSpec = createdBySpec | remarksSpec;

                int batchNumber = 0;
                if (int.TryParse(text.StripPunctuation(), out batchNumber))
                {
                    DirectSpecification<InterAccountTransferBatch> batchNumberSpec = new DirectSpecification<InterAccountTransferBatch>(x => x.BatchNumber == batchNumber);
                    textSpec = textSpec | batchNumberSpec;
                }

                specification = specification & textSpec;
            }

            return specification;
        }
    }
}
