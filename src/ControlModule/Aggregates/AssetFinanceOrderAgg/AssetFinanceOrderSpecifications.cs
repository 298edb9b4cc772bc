/*
 * Builds specifications for listing asset finance orders, either by creation-date window or by
 * supplier, each optionally narrowed by a description substring ANDed onto the base condition.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderAgg
{
	public static class AssetFinanceOrderSpecifications
    {
        public static Specification<AssetFinanceOrder> DefaultSpec()
		{
			return new TrueSpecification<AssetFinanceOrder>();
		}

        public static Specification<AssetFinanceOrder> AssetFinanceOrderFullText(DateTime startDate, DateTime endDate, String text)
		{
            // The end date is passed through UberUtil.AdjustTimeSpan before the inclusive
            // comparison, so the upper bound is whatever that returns; both bounds are compared
            // against CreatedDate, which AssetFinanceOrderFactory sets from local time.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<AssetFinanceOrder> spec = new DirectSpecification<AssetFinanceOrder>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<AssetFinanceOrder> orSpecs = new DirectSpecification<AssetFinanceOrder>(c => c.Description.Contains(text));
				spec &= orSpecs;
            }

            return spec;
		}

        /// <summary>
        /// No date window applies here; only the supplier key and, for non-blank text, the
        /// description match.
        /// </summary>
        public static ISpecification<AssetFinanceOrder> AssetFinanceOrderWithSupplierId(Guid supplierId, String text)
		{
            Specification<AssetFinanceOrder> spec = new DirectSpecification<AssetFinanceOrder>(x => x.SupplierId == supplierId);

            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<AssetFinanceOrder> orSpecs = new DirectSpecification<AssetFinanceOrder>(c => c.Description.Contains(text));
                spec &= orSpecs;
            }

            return spec;
		}
    }
}
