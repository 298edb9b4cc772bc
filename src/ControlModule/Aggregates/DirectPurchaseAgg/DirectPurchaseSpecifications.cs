/*
 * Builds specifications for listing direct purchases by record status within a creation-date
 * window, optionally narrowed by a search term that matches remarks or, when numeric, the
 * reference number.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseAgg
{
    public static class DirectPurchaseSpecifications
    {
        public static Specification<DirectPurchase> DefaultSpec()
        {
            return new TrueSpecification<DirectPurchase>();
        }

        public static Specification<DirectPurchase> DirectPurchaseByRecordStatusWithDateRange(Int32 recordStatus, String text, DateTime startDate, DateTime endDate)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // RecordStatus is a byte compared to an Int32, so a recordStatus outside 0–255, such
            // as 300, matches nothing.
            Specification<DirectPurchase> spec = new DirectSpecification<DirectPurchase>(x => (x.CreatedDate >= startDate && x.CreatedDate <= endDate) && (x.RecordStatus == recordStatus));

            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<DirectPurchase> orSpecs = new DirectSpecification<DirectPurchase>(c => c.Remarks.Contains(text));

                int number = 0;
                var noPunctuation = text.StripPunctuation();
                // If the stripped text parses, e.g. to 42, the term becomes Remarks-contains OR
                // ReferenceNumber == 42; otherwise, including on overflow, only remarks are
                // searched. Either way the term is ANDed with the date and status condition.
                if (Int32.TryParse(noPunctuation, out number))
                {
                    orSpecs |= new DirectSpecification<DirectPurchase>(x => x.ReferenceNumber == number);
                }

                spec &= orSpecs;
            }

            return spec;
        }
    }
}
