/*
 * Specifications that select commission splits by commission, optionally narrowed by a description
 * substring; the two commission filters treat Guid.Empty differently.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionSplitAgg
{
    public static class CommissionSplitSpecifications
    {
        public static Specification<CommissionSplit> DefaultSpec()
        {
            return new TrueSpecification<CommissionSplit>();
        }

        public static ISpecification<CommissionSplit> CommissionSplitWithCommissionId(Guid commissionId)
        {
            Specification<CommissionSplit> spec = new TrueSpecification<CommissionSplit>();

            // Guid.Empty skips the filter, so the spec stays true and matches splits of every
            // commission.
            if (commissionId != Guid.Empty)
            {
                spec &= new DirectSpecification<CommissionSplit>(x => x.CommissionId == commissionId);
            }

            return spec;
        }

        public static ISpecification<CommissionSplit> CommissionSplitWithLevyIdAndFilterText(Guid commissionId, string text)
        {
            // Here Guid.Empty is not a wildcard: it matches only splits whose CommissionId is
            // itself Guid.Empty.
            Specification<CommissionSplit> spec = new DirectSpecification<CommissionSplit>(x => x.CommissionId == commissionId);

            // Blank text leaves only the commission match; otherwise both the commission and the
            // description must match.
            if (!String.IsNullOrWhiteSpace(text))
            {
                spec &= new DirectSpecification<CommissionSplit>(x => x.Description.Contains(text));
            }

            return spec;
        }

    }
}
