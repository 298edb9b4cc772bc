/*
 * Builds query specifications for debit type commission links: a match-all default and a filter by
 * debit type id.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeCommissionAgg
{
    public static class DebitTypeCommissionSpecifications
    {
        public static Specification<DebitTypeCommission> DefaultSpec()
        {
            return new TrueSpecification<DebitTypeCommission>();
        }

        public static ISpecification<DebitTypeCommission> DebitTypeCommissionWithDebitTypeId(Guid debitTypeId)
        {
            Specification<DebitTypeCommission> specs = new TrueSpecification<DebitTypeCommission>();

            // Guid.Empty adds no filter, so the result matches every link rather than none; any
            // other id keeps only that debit type's links.
            if (debitTypeId != Guid.Empty)
            {
                specs &= new DirectSpecification<DebitTypeCommission>(x => x.DebitTypeId == debitTypeId);
            }

            return specs;
        }
    }
}
