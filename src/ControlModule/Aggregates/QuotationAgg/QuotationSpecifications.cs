/*
 * Builds composable filters over quotations. Each method starts from a base condition and ANDs
 * further conditions only when the optional input is present, so blank text never narrows the
 * result.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.QuotationAgg
{
    /// <summary>
    /// 	Class that implements specifications for QuotationAgg
    ///  </summary>
    public static class QuotationSpecifications
	{
        /// <summary>
        /// Default criteria for a new specification
        /// </summary>
        public static Specification<Quotation> DefaultSpec()
        {
            return new TrueSpecification<Quotation>();
        }

        /// <summary>
        /// Blank reference, or one that is not a number, returns the true specification, which
        /// matches every quotation.
        /// </summary>
        public static Specification<Quotation> QuotationByReferenceNumber(string reference)
        {
            Specification<Quotation> specification = DefaultSpec();
            var number = 0;
            // A reference that parses, such as "42", narrows the match-all default to
            // ReferenceNumber == 42.
            if (!string.IsNullOrWhiteSpace(reference) && int.TryParse(reference.StripPunctuation(), out number))
            {
                var spec1 = new DirectSpecification<Quotation>(c => c.ReferenceNumber == number);
                specification &= (spec1);
            }
            return specification;
        }

        public static Specification<Quotation> QuotationsWithDateRange(string text,DateTime startDate,DateTime endDate)
        {
            // endDate goes through UberUtil.AdjustTimeSpan before it serves as the inclusive upper
            // bound.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            
            // The range is on CreatedDate, not QuotationDate, and both ends are inclusive.
            Specification<Quotation> specification = new DirectSpecification<Quotation>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Text is a substring match on DocumentNumber, ANDed with the date range.
                var spec1 = new DirectSpecification<Quotation>(c => c.DocumentNumber.Contains(text));
                specification &= (spec1);
            }
            return specification;
        }

        public static ISpecification<Quotation> QuotationBySupplierIdWithText(Guid supplierId, string text, bool enforceValidity)
        {
            Specification<Quotation> specification =
                new DirectSpecification<Quotation>(x => x.SupplierId==supplierId);

            if (enforceValidity)
            {
                // The expiry test is strictly greater than today, so a quotation that expires
                // today is excluded, as is any locked one.
                var spec2 = new DirectSpecification<Quotation>(c => c.ExpiryDate > DateTime.Today && !c.IsLocked);
                specification &= (spec2);
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text test is ANDed after the validity test, so a match must meet the
                // supplier condition, the validity condition when requested, and the text
                // condition together.
                var spec1 = new DirectSpecification<Quotation>(c => c.DocumentNumber.Contains(text));
                specification &= (spec1);
            }
            return specification;
        }

    }
}
