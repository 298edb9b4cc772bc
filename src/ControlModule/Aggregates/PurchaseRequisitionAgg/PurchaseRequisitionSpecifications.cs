using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionAgg
{
    public static class PurchaseRequisitionSpecifications
    {
        public static Specification<PurchaseRequisition> DefaultSpec()
        {
            return new TrueSpecification<PurchaseRequisition>();
        }

        public static Specification<PurchaseRequisition> PurchaseRequisitionFullText(string text)
        {
            Specification<PurchaseRequisition> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                var referenceNumber = 0;
                // The TryParse result is ignored. When the text is not a number, referenceNumber
                // stays 0, and this clause then matches requisitions whose ReferenceNumber is 0.
                int.TryParse(text.StripPunctuation(), out referenceNumber);

                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification = new DirectSpecification<PurchaseRequisition>(c => c.ReferenceNumber == referenceNumber);
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification1 = new DirectSpecification<PurchaseRequisition>(c => c.Department.Description.Contains(text));

                // The two clauses are ORed: a requisition matches on either its reference number
                // or its department description.
                specification &= purchaseRequisitionSpecification | purchaseRequisitionSpecification1;
            }

            return specification;
        }

        public static Specification<PurchaseRequisition> PurchaseRequisitionByRecordStatusWithDateRange(int recordStatus, string text, DateTime startDate, DateTime endDate)
        {
            // The end date is passed through AdjustTimeSpan before being used as an inclusive
            // upper bound.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<PurchaseRequisition> specification = new DirectSpecification<PurchaseRequisition>
                (x => x.CreatedDate >= startDate && x.CreatedDate <= endDate
                && x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification = new DirectSpecification<PurchaseRequisition>(c => c.Department.Description.Contains(text));
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification1 = new DirectSpecification<PurchaseRequisition>(c => c.CreatedBy.Contains(text));

                // Department description and creator name are ORed together, and the group is
                // ANDed onto the date and status filter.
                specification &= purchaseRequisitionSpecification | purchaseRequisitionSpecification1;

                var referenceNumber = 0;
                // The reference-number clause is only added when the stripped text parses as a
                // number. It is ANDed, not ORed, so a numeric search must also match the
                // department or creator text above.
                if (int.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    DirectSpecification<PurchaseRequisition> purchaseRequisition = new DirectSpecification<PurchaseRequisition>(x => x.ReferenceNumber == referenceNumber);
                    specification &= purchaseRequisition;
                }
            }

            return specification;
        }

        /// <summary>
        /// Works like the previous method but is also restricted to one department.
        /// </summary>
        public static Specification<PurchaseRequisition> PurchaseRequisitionByDepartmentIdAndRecordStatusWithDateRange(Guid departmentId, int recordStatus, string text, DateTime startDate, DateTime endDate)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<PurchaseRequisition> specification = new DirectSpecification<PurchaseRequisition>
                (x => x.DepartmentId == departmentId && x.CreatedDate >= startDate && x.CreatedDate <= endDate
                && x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification = new DirectSpecification<PurchaseRequisition>(c => c.Department.Description.Contains(text));
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification1 = new DirectSpecification<PurchaseRequisition>(c => c.CreatedBy.Contains(text));

                specification &= purchaseRequisitionSpecification | purchaseRequisitionSpecification1;

                var referenceNumber = 0;
                if (int.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    DirectSpecification<PurchaseRequisition> purchaseRequisition = new DirectSpecification<PurchaseRequisition>(x => x.ReferenceNumber == referenceNumber);
                    specification &= purchaseRequisition;
                }
            }

            return specification;
        }

        public static ISpecification<PurchaseRequisition> PurchaseRequisitionsByDepartmentIdWithText(Guid departmentId, string text)
        {
            Specification<PurchaseRequisition> specification = new DirectSpecification<PurchaseRequisition>(x => x.DepartmentId == departmentId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var referenceNumber = 0;
                // The parse result is ignored. A non-numeric text leaves 0, so the search then
                // matches only requisitions whose ReferenceNumber is 0.
                int.TryParse(text.StripPunctuation(), out referenceNumber);

                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification = new DirectSpecification<PurchaseRequisition>(c => c.ReferenceNumber == referenceNumber);
                specification &= purchaseRequisitionSpecification;
            }

            return specification;
        }
    }
}
