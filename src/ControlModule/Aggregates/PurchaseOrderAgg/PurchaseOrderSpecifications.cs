/*
 * Builds query specifications for purchase orders: a free-text search, a search within a record
 * status and creation-date window, and a supplier lookup filtered by both status codes. The first
 * two combine text alternatives by OR and then AND them onto their base filter, while the supplier
 * lookup ANDs a numeric reference straight onto its filter. Each method checks the text for
 * blankness before calling StripPunctuation.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg
{
    public static class PurchaseOrderSpecifications
    {
        public static Specification<PurchaseOrder> DefaultSpec()
        {
            return new TrueSpecification<PurchaseOrder>();
        }

        /// <summary>
        /// With blank text this matches everything. Otherwise it matches on the supplier
        /// description or, when the text parses as a number, on the reference number.
        /// </summary>
        public static Specification<PurchaseOrder> PurchaseOrderFullText(string text)
        {
            Specification<PurchaseOrder> specification = DefaultSpec();

            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<PurchaseOrder> specificationSupplier = new DirectSpecification<PurchaseOrder>(c => c.Supplier.Description.Contains(text));

                var referenceNumber = 0;
                // TryParse fails for text such as "acme" or digits too large for Int32, and then
                // only the supplier description is searched.
                if (Int32.TryParse(text.StripPunctuation(), out referenceNumber))
                    specificationSupplier |= new DirectSpecification<PurchaseOrder>(c => c.ReferenceNumber == referenceNumber);

                specification &= specificationSupplier;
            }
            return specification;
        }

        public static Specification<PurchaseOrder> PurchaseOrderByRecordStatusWithDateRange(int recordStatus,
            string text, DateTime startDate, DateTime endDate)
        {
            // The adjusted endDate is what the lambda captures, so the inclusive upper bound is
            // UberUtil.AdjustTimeSpan's result, not the raw argument.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // RecordStatus is a byte compared with an int, so a recordStatus above 255 or below 0
            // matches no order.
            Specification<PurchaseOrder> specification =
                new DirectSpecification<PurchaseOrder>(
                    x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);

            if (!String.IsNullOrWhiteSpace(text))
            {
                var specificationSupplier = new DirectSpecification<PurchaseOrder>(c => c.Supplier.Description.Contains(text));
                // Text found in CreatedBy also selects an order, alongside matches on the supplier
                // description.
                var specificationUser = new DirectSpecification<PurchaseOrder>(c => c.CreatedBy.Contains(text));

                var specificationText = specificationSupplier | specificationUser;

                var referenceNumber = 0;

                // Punctuation is stripped first, so "1,234" parses as 1234. When the text parses,
                // the reference number is one more alternative to the text match.
                if (Int32.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    var specificationInvoiceNumber = new DirectSpecification<PurchaseOrder>(x => x.ReferenceNumber == referenceNumber);

                    specificationText |= specificationInvoiceNumber;
                }

                specification &= specificationText;
            }

            return specification;
        }

        /// <summary>
        /// Narrows orders by supplier and both statuses. Text that parses as a number adds a
        /// reference number condition.
        /// </summary>
        public static ISpecification<PurchaseOrder> PurchaseOrderBySupplierIdWithTextAndStatuses(Guid supplierId, 
                                                                                            int recordStatus,
                                                                                            int status,
                                                                                            string text)
        {
            // No match-all start here: the supplier and both statuses always filter, whatever the
            // text.
            Specification<PurchaseOrder> specification = new
                DirectSpecification<PurchaseOrder>(x => x.SupplierId == supplierId && x.RecordStatus == recordStatus
                                                        && x.Status == status);

            var referenceNumber = 0;
            // Unlike the other searches, numeric text is ANDed, so "42" keeps only this supplier's
            // orders with ReferenceNumber 42, while non-numeric text such as "acme" is ignored and
            // every order matching supplier and statuses is returned.
            if (!String.IsNullOrWhiteSpace(text) && Int32.TryParse(text.StripPunctuation(), out referenceNumber))
            {
                var specificationReferenceNumber = new DirectSpecification<PurchaseOrder>(c => c.ReferenceNumber == referenceNumber);

                specification &= specificationReferenceNumber;
            }
            return specification;
        }
    }
} 
