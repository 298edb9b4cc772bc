/*
 * Builds specifications over CreditTypeCommission: a match-all default and a filter by credit
 * type.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeCommissionAgg
{
    using System;
    using System.Linq.Expressions;
    using Seedwork.Specification;

    public static class CreditTypeCommissionSpecifications
    {
        public static Specification<CreditTypeCommission> DefaultSpec()
        {
            Specification<CreditTypeCommission> specification = new TrueSpecification<CreditTypeCommission>();

            return specification;
        }

        public static ISpecification<CreditTypeCommission> CreditTypeCommissionWithCreditTypeId(Guid creditTypeId)
        {
            // Starts from a new match-all spec instead of calling DefaultSpec; both give the same
            // starting point.
            Specification<CreditTypeCommission> specification = new TrueSpecification<CreditTypeCommission>();

            // An empty id skips the filter, so the spec matches every commission link; any other
            // id keeps only links whose CreditTypeId equals it.
            if (creditTypeId != Guid.Empty)
            {
                var directSpecification = new DirectSpecification<CreditTypeCommission>(item => item.CreditTypeId == creditTypeId);
                specification &= directSpecification;
            }

            return specification;
        }
    }
}
