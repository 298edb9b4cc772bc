/*
 * Specifications for selecting batch-to-dynamic-charge link records, either all of them or only
 * those that belong to one batch.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchDynamicChargeAgg
{
    public static class InterAccountTransferBatchDynamicChargeSpecifications
    {
        public static Specification<InterAccountTransferBatchDynamicCharge> DefaultSpec()
        {
            Specification<InterAccountTransferBatchDynamicCharge> specification = new TrueSpecification<InterAccountTransferBatchDynamicCharge>();
            return specification;
        }

        public static ISpecification<InterAccountTransferBatchDynamicCharge> InterAccountTransferBatchDynamicChargeWithInterAccountTransferBatchId(Guid interAccountTransferBatchId)
        {
            Specification<InterAccountTransferBatchDynamicCharge> specification = new TrueSpecification<InterAccountTransferBatchDynamicCharge>();

            // Guid.Empty adds no condition, so the result stays the always-true spec and matches
            // every link record rather than none.
            if (interAccountTransferBatchId != Guid.Empty)
            {
                // ANDing onto the true spec leaves the batch-id equality as the only effective
                // filter.
                specification = specification & new DirectSpecification<InterAccountTransferBatchDynamicCharge>(x => x.InterAccountTransferBatchId == interAccountTransferBatchId);
            }

            return specification;
        }
    }
}
