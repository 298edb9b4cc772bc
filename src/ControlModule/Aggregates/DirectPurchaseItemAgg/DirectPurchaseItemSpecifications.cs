/*
 * Builds specifications for the items of one direct purchase, with an optional free-text search
 * across the item's descriptive fields.
 */
using System;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseItemAgg
{
	public static class DirectPurchaseItemSpecifications
	{
        public static Specification<DirectPurchaseItem> DefaultSpec()
		{
			return new TrueSpecification<DirectPurchaseItem>();
		}

        public static ISpecification<DirectPurchaseItem> DirectPurchaseId(Guid directPurchaseId)
		{
            // Matches by purchase key alone, without any text filter.
            ISpecification<DirectPurchaseItem> spec = new DirectSpecification<DirectPurchaseItem>(x => x.DirectPurchaseId == directPurchaseId);

			return spec;
		}

        public static ISpecification<DirectPurchaseItem> DirectPurchaseIdWithText(Guid directPurchaseId, string text)
		{
            Specification<DirectPurchaseItem> spec = new DirectSpecification<DirectPurchaseItem>(x => x.DirectPurchaseId == directPurchaseId);

			if (!String.IsNullOrWhiteSpace(text))
            {
                // The five Contains tests are ORed, so text "X200" matches an item if any of
                // register description, manufacturer, remarks, serial number or model contains it;
                // that group is then ANDed with the purchase key, so items of other purchases
                // never match.
                Specification<DirectPurchaseItem> orSpecs = new DirectSpecification<DirectPurchaseItem>(x => x.ItemRegister.Description.Contains(text))
                                                                 | new DirectSpecification<DirectPurchaseItem>(x => x.Manufacturer.Contains(text))
                                                                 | new DirectSpecification<DirectPurchaseItem>(x => x.Remarks.Contains(text))
                                                                 | new DirectSpecification<DirectPurchaseItem>(x => x.SerialNumber.Contains(text))
                                                                 | new DirectSpecification<DirectPurchaseItem>(x => x.Model.Contains(text));
				spec &= orSpecs;
            }

            return spec;
		}
    }
}
