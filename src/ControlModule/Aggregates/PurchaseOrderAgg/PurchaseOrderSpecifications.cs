using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg
{
    /// <summary>
    /// Query filters for purchase orders.
    /// </summary>
    public static class PurchaseOrderSpecifications
    {
        public static Specification<PurchaseOrder> DefaultSpec()
        {
            return new TrueSpecification<PurchaseOrder>();
        }

        /// <summary>
        /// With blank text this matches everything. Otherwise it matches on the reference number or
        /// on the supplier description.
        /// </summary>
        public static Specification<PurchaseOrder> PurchaseOrderFullText(string text)
        {
            Specification<PurchaseOrder> specification = DefaultSpec();

            if (!String.IsNullOrWhiteSpace(text))
            {
                var specificationReferenceNumber = new DirectSpecification<PurchaseOrder>(c => c.ReferenceNumber.Equals(text));
                var specificationSupplier = new DirectSpecification<PurchaseOrder>(c => c.Supplier.Description.Contains(text));

                // The casts make the OR resolve on the Specification base type before it is
                // combined with the default.
                specification &= ((Specification<PurchaseOrder>) specificationReferenceNumber |
                                   (Specification<PurchaseOrder>) specificationSupplier);
            }
            return specification;
        }

        /// <summary>
        /// Matches orders created within the date range that have the given record status. Text
        /// narrows the match further.
        /// </summary>
        public static Specification<PurchaseOrder> PurchaseOrderByRecordStatusWithDateRange(int recordStatus,
            string text, DateTime startDate, DateTime endDate)
        {
            // The end date passes through AdjustTimeSpan before it is used as the inclusive upper
            // bound.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<PurchaseOrder> specification =
                new DirectSpecification<PurchaseOrder>(
                    x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);

            if (!String.IsNullOrWhiteSpace(text))
            {
                var specificationSupplier = new DirectSpecification<PurchaseOrder>(c => c.Supplier.Description.Contains(text));
                var specificationUser = new DirectSpecification<PurchaseOrder>(c => c.CreatedBy.Contains(text));

                // The text must match either the supplier description or the CreatedBy user name.
                specification &= ((Specification<PurchaseOrder>) specificationSupplier | (Specification<PurchaseOrder>) specificationUser);

                var referenceNumber = 0;

                // Punctuation is stripped first, so "1,234" parses as 1234. When the text parses,
                // the reference number is ANDed on as well, alongside the text match.
                if (Int32.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    var specificationInvoiceNumber = new DirectSpecification<PurchaseOrder>(x => x.ReferenceNumber == referenceNumber);

                    specification &= specificationInvoiceNumber;
                }
            }

            return specification;
        }

        /// <summary>
        /// Narrows orders by supplier and both statuses. Non-blank text adds a reference number
        /// condition.
        /// </summary>
        public static ISpecification<PurchaseOrder> PurchaseOrderBySupplierIdWithTextAndStatuses(Guid supplierId, 
                                                                                            int recordStatus,
                                                                                            int status,
                                                                                            string text)
        {
            Specification<PurchaseOrder> specification = new
                DirectSpecification<PurchaseOrder>(x => x.SupplierId == supplierId && x.RecordStatus == recordStatus
                                                        && x.Status == status);

            if (!String.IsNullOrWhiteSpace(text))
            {
                var specificationReferenceNumber = new DirectSpecification<PurchaseOrder>(c => c.ReferenceNumber.Equals(text));

                specification &= specificationReferenceNumber;
            }
            return specification;
        }
    }
} 
