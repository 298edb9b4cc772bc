/*
 * Provides filters for quotation items; every one except the match-all default is scoped to a
 * single quotation.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.QuotationItemAgg
{
    /// <summary>
    /// 	Class that implements specifications for QuotationItemAgg
    ///  </summary>
    public static class QuotationItemSpecifications
	{
        /// <summary>
        /// Default criteria for a new specification
        /// </summary>
        public static Specification<QuotationItem> DefaultSpec()
        {
            return new TrueSpecification<QuotationItem>();
        }

        public static ISpecification<QuotationItem> QuotationItemWithQuotationId(Guid quotationId)
        {
            // Exact match on QuotationId, with no text condition.
            return new DirectSpecification<QuotationItem>(x => x.QuotationId == quotationId);
        }

        public static ISpecification<QuotationItem> QuotationItemByQuotationIdWithText(Guid quotationId,string text)
        {
            Specification<QuotationItem> specification =
                new DirectSpecification<QuotationItem>(x => x.QuotationId == quotationId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Text matches a substring of the linked ItemRegister's Description and is ANDed
                // with the quotation filter, so it searches item descriptions. Blank text leaves
                // only the quotation filter.
                var spec1 = new DirectSpecification<QuotationItem>(x => x.ItemRegister.Description.Contains(text));
                specification &= (spec1);
            }
            return specification;
        }

    }
}
