/*
 * Predicates for RefundTypeCommission: DefaultSpec matches all rows, and the refund type filter
 * narrows by RefundTypeId only when the id is not empty.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeCommissionAgg
{
    public static class RefundTypeCommissionSpecifications
    {
        public static Specification<RefundTypeCommission> DefaultSpec()
        {
            Specification<RefundTypeCommission> specification = new TrueSpecification<RefundTypeCommission>();
            return specification;
        }

        /// <summary>
        /// Unlike DefaultSpec, this method returns the ISpecification interface rather than
        /// Specification.
        /// </summary>
        public static ISpecification<RefundTypeCommission> RefundTypeCommissionWithRefundTypeId(Guid refundTypeId)
        {
            Specification<RefundTypeCommission> specification = new TrueSpecification<RefundTypeCommission>();

            // Guid.Empty means no filter, so every commission is returned for it.
            if (refundTypeId != Guid.Empty)
            {
                specification &= new DirectSpecification<RefundTypeCommission>(x => x.RefundTypeId == refundTypeId);
            }

            return specification;
        }
    }
}
