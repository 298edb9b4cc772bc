/*
 * Builds the query filters used to find refund batches. Apart from DefaultSpec, each filter starts
 * from a creation date range and a status. Optional free text widens into an OR over several text
 * columns, plus the batch number when the text reads as a number, and that OR is then ANDed onto
 * the base condition. The three searches differ only in which text columns they cover and in
 * whether they also fix the branch.
 */
using System;
using System.Linq;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchAgg
{
    public static class RefundBatchSpecifications
    {

        /// <summary>
        /// Matches every batch, for callers that need no filtering.
        /// </summary>
        public static Specification<RefundBatch> DefaultSpec()
        {
            Specification<RefundBatch> spec = new TrueSpecification<RefundBatch>();
            return spec;
        }

        /// <summary>
        /// Batches in one status created within the date range. Numeric text also matches the
        /// batch number, within the same range and status.
        /// </summary>
        public static Specification<RefundBatch> RefundBatchWithStatus(int status , DateTime startDate, DateTime endDate, string text)
        {
            // endDate is replaced before the lambda below is built, and the lambda captures the
            // variable, so the adjusted value is the one compared.
            endDate = endDate.AdjustTimeSpan();
            // x.Status is a byte widened to int for the comparison, so a status above 255 matches
            // nothing.
            Specification<RefundBatch> spec = new DirectSpecification<RefundBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
        
            // Blank or whitespace-only text adds no condition, leaving just the dates and status.
            if (!string.IsNullOrWhiteSpace(text))
            {

                Specification<RefundBatch> nameSpec = new DirectSpecification<RefundBatch>(c => c.Branch.Description.Contains(text));
                // Only this search also looks at the posting period description.
                Specification<RefundBatch> postingPeriodSpec = new DirectSpecification<RefundBatch>(c => c.PostingPeriod.Description.Contains(text));
                Specification<RefundBatch> referenceSpec = new DirectSpecification<RefundBatch>(c => c.Reference.Contains(text));
                Specification<RefundBatch> createdBySpec = new DirectSpecification<RefundBatch>(c => c.CreatedBy.Contains(text));
                Specification<RefundBatch> textSpec = nameSpec | postingPeriodSpec | referenceSpec | createdBySpec;

                var batchNumber = 0;
                // Example: text "42" parses to 42, so a batch numbered 42 matches even when no
                // text column contains "42"; text "Q2" fails to parse, and only the text columns
                // are searched.
                if (int.TryParse(text.StripPunctuation(), out batchNumber))
                {
                    Specification<RefundBatch> batchNumberSpec = new DirectSpecification<RefundBatch>(x => x.BatchNumber == batchNumber);
                    // The batch number is an alternative to the text matches, so the date range
                    // and status conditions still apply.
                    textSpec = textSpec | batchNumberSpec;
                }

                // The & keeps the date range and status binding on every text match.
                spec = spec & textSpec;
                    

            }
            return spec;
        }

		/// <summary>
		/// Same as RefundBatchWithStatus except that the posting period description is not
		/// searched; note that the parameter order puts status after the dates here.
		/// </summary>
		public static Specification<RefundBatch> RefundBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, string text)
		{
			endDate = endDate.AdjustTimeSpan();
			Specification<RefundBatch> spec = new DirectSpecification<RefundBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

			if (!string.IsNullOrWhiteSpace(text))
			{

				Specification<RefundBatch> nameSpec = new DirectSpecification<RefundBatch>(c => c.Branch.Description.Contains(text));                
				Specification<RefundBatch> referenceSpec = new DirectSpecification<RefundBatch>(c => c.Reference.Contains(text));
				Specification<RefundBatch> createdBySpec = new DirectSpecification<RefundBatch>(c => c.CreatedBy.Contains(text));
				Specification<RefundBatch> textSpec = nameSpec | referenceSpec | createdBySpec;

				var batchNumber = 0;
				if (int.TryParse(text.StripPunctuation(), out batchNumber))
				{
					Specification<RefundBatch> batchNumberSpec = new DirectSpecification<RefundBatch>(x => x.BatchNumber == batchNumber);
					// As above, the date and status conditions still apply to the batch number.
					textSpec = textSpec | batchNumberSpec;
				}

				spec = spec & textSpec;


			}
			return spec;
		}

		/// <summary>
		/// Like RefundBatchesWithDateRangeAndStatus, with BranchId fixed in the base condition; the
		/// text still searches the branch description, which here can only narrow results within
		/// the one branch.
		/// </summary>
		public static Specification<RefundBatch> RefundBatchesWithDateRangeAndBranch(DateTime startDate, DateTime endDate, Guid branchId,int status, string text)
		{
			endDate = endDate.AdjustTimeSpan();
			Specification<RefundBatch> spec = new DirectSpecification<RefundBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.BranchId == branchId && x.Status == status);

			if (!string.IsNullOrWhiteSpace(text))
			{

				Specification<RefundBatch> nameSpec = new DirectSpecification<RefundBatch>(c => c.Branch.Description.Contains(text));
				Specification<RefundBatch> referenceSpec = new DirectSpecification<RefundBatch>(c => c.Reference.Contains(text));
				Specification<RefundBatch> createdBySpec = new DirectSpecification<RefundBatch>(c => c.CreatedBy.Contains(text));
				Specification<RefundBatch> textSpec = nameSpec | referenceSpec | createdBySpec;

				var batchNumber = 0;
				if (int.TryParse(text.StripPunctuation(), out batchNumber))
				{
					Specification<RefundBatch> batchNumberSpec = new DirectSpecification<RefundBatch>(x => x.BatchNumber == batchNumber);
					// The branch, date and status conditions still apply to the batch number, so
					// a numeric search stays within the branch.
					textSpec = textSpec | batchNumberSpec;
				}

				spec = spec & textSpec;


			}
			return spec;
		}

	}
}
