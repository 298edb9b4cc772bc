/*
 * Provides specifications over CommissionLevy. One matches everything; the other narrows to a
 * single commission id unless that id is Guid.Empty, in which case it also matches every levy.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionLevyAgg
{
    public static class CommissionLevySpecifications
    {
        public static Specification<CommissionLevy> DefaultSpec()
        {
            return new TrueSpecification<CommissionLevy>();
        }

        public static ISpecification<CommissionLevy> CommissionLevyWithCommissionId(Guid commissionId)
        {
            Specification<CommissionLevy> spec = new TrueSpecification<CommissionLevy>();
            // Guid.Empty is treated as no filter rather than as a value to match.
            if (commissionId != Guid.Empty)
            {
                spec &= new DirectSpecification<CommissionLevy>(x => x.CommissionId == commissionId);
            }

            return spec;
        }
    }
}
