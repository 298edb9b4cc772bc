/*
 * Builds query specifications for invoices from search text, record status and a creation-date
 * window, combining simple predicates with the Specification & and | operators. Each method checks
 * the text for blankness before parsing, so StripPunctuation is never called on null.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceAgg
{
    public static class InvoiceSpecifications
    {
        public static Specification<Invoice> DefaultSpec()
        {
            return new TrueSpecification<Invoice>();
        }

        /// <summary>
        /// With blank text this matches everything. Otherwise it matches on the supplier
        /// description or, when the text parses as a number, on the reference number.
        /// </summary>
        public static Specification<Invoice> InvoiceFullText(string text)
        {
            Specification<Invoice> specification = DefaultSpec();

            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<Invoice> specificationSupplier = new DirectSpecification<Invoice>(c => c.Supplier.Description.Contains(text));

                var referenceNumber = 0;
                // TryParse fails on text such as "acme" or on digits too large for Int32, and then
                // only the supplier description is searched.
                if (Int32.TryParse(text.StripPunctuation(), out referenceNumber))
                    specificationSupplier |= new DirectSpecification<Invoice>(c => c.ReferenceNumber == referenceNumber);

                specification &= specificationSupplier;
            }
            return specification;
        }

        public static Specification<Invoice> InvoiceByRecordStatusWithDateRange(int recordStatus,
            string text, DateTime startDate, DateTime endDate)
        {
            // endDate is replaced by UberUtil.AdjustTimeSpan's result before the lambda captures
            // it, so the upper bound compared is the adjusted value, not the raw argument.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Both date bounds are inclusive, and the byte RecordStatus is compared as an int, so
            // a recordStatus above 255 or below 0 matches no invoice.
            Specification<Invoice> specification =
                new DirectSpecification<Invoice>(
                    x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);

            if (!String.IsNullOrWhiteSpace(text))
            {
                var specificationSupplier = new DirectSpecification<Invoice>(c => c.Supplier.Description.Contains(text));
                // Text found in either the supplier description or the CreatedBy value selects the
                // invoice.
                var specificationUser = new DirectSpecification<Invoice>(c => c.CreatedBy.Contains(text));

                var specificationText = specificationSupplier | specificationUser;

                var referenceNumber = 0;

                // After punctuation is stripped, numeric text also matches an equal
                // ReferenceNumber, combined by OR with the text match.
                if (Int32.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    var specificationInvoiceNumber = new DirectSpecification<Invoice>(x => x.ReferenceNumber == referenceNumber);

                    specificationText |= specificationInvoiceNumber;
                }

                // The text alternatives are ANDed onto the date and status filter, so they only
                // narrow it; for example "42" keeps invoices in range whose supplier or CreatedBy
                // contains 42 or whose ReferenceNumber is 42.
                specification &= specificationText;
            }

            return specification;
        }
    }
} 
