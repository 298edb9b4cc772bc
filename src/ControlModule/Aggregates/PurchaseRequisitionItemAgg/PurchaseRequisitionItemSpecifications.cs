/*
 * Builds specifications that select the items of one purchase requisition, optionally narrowed by
 * text found in their description.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionItemAgg
{
    public static class PurchaseRequisitionItemSpecifications
    {
        /// <summary>
        /// The other two methods do not use this default; they start from the requisition-id filter
        /// instead.
        /// </summary>
        public static Specification<PurchaseRequisitionItem> DefaultSpec()
        {
            return new TrueSpecification<PurchaseRequisitionItem>();
        }

        public static ISpecification<PurchaseRequisitionItem> PurchaseRequisitionItemWithPurchaseRequisitionId(Guid purchaseRequisitionId)
        {
            ISpecification<PurchaseRequisitionItem> specification = new DirectSpecification<PurchaseRequisitionItem>(x => x.PurchaseRequisitionId == purchaseRequisitionId);
            return specification;
        }

        /// <summary>
        /// The requisition-id filter is always applied, and non-blank text is ANDed on as a
        /// Description Contains clause. Text can narrow the items but never brings in items of
        /// another requisition. Blank text gives the same result as
        /// PurchaseRequisitionItemWithPurchaseRequisitionId.
        /// </summary>
        public static ISpecification<PurchaseRequisitionItem> PurchaseRequisitionItemByPurchaseRequisitionIdWithText(Guid purchaseRequisitionId, string text)
        {
            Specification<PurchaseRequisitionItem> specification = new DirectSpecification<PurchaseRequisitionItem>(x => x.PurchaseRequisitionId == purchaseRequisitionId);
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PurchaseRequisitionItem> purchaseRequisitionItemSpecification = new DirectSpecification<PurchaseRequisitionItem>(x => x.Description.Contains(text));
                specification &= purchaseRequisitionItemSpecification;
            }

            return specification;
        }
    }
}
