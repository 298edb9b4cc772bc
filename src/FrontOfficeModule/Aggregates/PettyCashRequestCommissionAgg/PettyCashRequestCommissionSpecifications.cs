/*
 * Supplies filters for PettyCashRequestCommission rows. DefaultSpec matches everything, and
 * PettyCashRequestCommissionWithPettyCashRequestId keeps only the commission links of one petty
 * cash request.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestCommissionAgg
{
    public static class PettyCashRequestCommissionSpecifications
    {
        public static Specification<PettyCashRequestCommission> DefaultSpec()
        {
            Specification<PettyCashRequestCommission> spec = new TrueSpecification<PettyCashRequestCommission>();
            return spec;
        }

        public static ISpecification<PettyCashRequestCommission> PettyCashRequestCommissionWithPettyCashRequestId(Guid pettyCashRequestId)
        {
            // The captured id is compared for exact equality with PettyCashRequestId, so each row
            // matches one request at most.
            var spec = new DirectSpecification<PettyCashRequestCommission>(x => x.PettyCashRequestId == pettyCashRequestId);
            return spec;
        }
    }
}
