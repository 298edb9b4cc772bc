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
            // Moves endDate to the end of its day so that batches created later on that day still
            // fall inside the "<=" bound.
            endDate = endDate.AdjustTimeSpan();
            Specification<RefundBatch> spec = new DirectSpecification<RefundBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
        
            if (!string.IsNullOrWhiteSpace(text))
            {

                Specification<RefundBatch> nameSpec = new DirectSpecification<RefundBatch>(c => c.Branch.Description.Contains(text));
                Specification<RefundBatch> postingPeriodSpec = new DirectSpecification<RefundBatch>(c => c.PostingPeriod.Description.Contains(text));
                Specification<RefundBatch> referenceSpec = new DirectSpecification<RefundBatch>(c => c.Reference.Contains(text));
                Specification<RefundBatch> createdBySpec = new DirectSpecification<RefundBatch>(c => c.CreatedBy.Contains(text));
                // Text must appear in at least one of branch, posting period, reference or
                // creator.
                spec = spec & (nameSpec | postingPeriodSpec | referenceSpec | createdBySpec);

                var batchNumber = 0;
                if (int.TryParse(text.StripPunctuation(), out batchNumber))
                {
                    Specification<RefundBatch> batchNumberSpec = new DirectSpecification<RefundBatch>(x => x.BatchNumber == batchNumber && x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
                    // The batch number clause keeps the date range and status conditions.
                    spec = spec | batchNumberSpec;
                }
                    

            }
            return spec;
        }

		/// <summary>
		/// Same as RefundBatchWithStatus, but the text is not matched against the posting period
		/// description.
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
				spec = spec & (nameSpec | referenceSpec | createdBySpec);

				var batchNumber = 0;
				if (int.TryParse(text.StripPunctuation(), out batchNumber))
				{
					Specification<RefundBatch> batchNumberSpec = new DirectSpecification<RefundBatch>(x => x.BatchNumber == batchNumber && x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
					// As above, the batch number clause keeps the date and status conditions.
					spec = spec | batchNumberSpec;
				}


			}
			return spec;
		}

		/// <summary>
		/// Adds a branch condition to the date and status filter.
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
				spec = spec & (nameSpec | referenceSpec | createdBySpec);

				var batchNumber = 0;
				if (int.TryParse(text.StripPunctuation(), out batchNumber))
				{
					Specification<RefundBatch> batchNumberSpec = new DirectSpecification<RefundBatch>(x => x.BatchNumber == batchNumber && x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.BranchId == branchId && x.Status == status);
					// The batch number clause keeps the branch, date and status conditions, so a
					// numeric search stays within the branch.
					spec = spec | batchNumberSpec;
				}


			}
			return spec;
		}

	}
}
