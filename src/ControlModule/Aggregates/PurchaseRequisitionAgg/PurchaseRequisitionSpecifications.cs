/*
 * Builds search specifications for purchase requisitions from optional free text. The text becomes
 * clauses on the department description, the creator and the reference number. The reference
 * number is tried only when the text, after StripPunctuation, parses as an int. The date-range
 * methods pass endDate through UberUtil.AdjustTimeSpan, use it as an inclusive bound and match one
 * exact record status; the department-scoped methods add a DepartmentId equality.
 */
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

        /// <summary>
        /// Blank text returns DefaultSpec unchanged. For text "42" the result is the default spec
        /// ANDed with (department description contains "42" | ReferenceNumber == 42). For "Stores"
        /// only the description clause is used.
        /// </summary>
        public static Specification<PurchaseRequisition> PurchaseRequisitionFullText(string text)
        {
            Specification<PurchaseRequisition> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<PurchaseRequisition> purchaseRequisitionSpecification1 = new DirectSpecification<PurchaseRequisition>(c => c.Department.Description.Contains(text));

                var referenceNumber = 0;
                // The two clauses are ORed: a requisition matches on either its department
                // description or, when the text parses as a number, its reference number.
                if (int.TryParse(text.StripPunctuation(), out referenceNumber))
                    purchaseRequisitionSpecification1 |= new DirectSpecification<PurchaseRequisition>(c => c.ReferenceNumber == referenceNumber);

                specification &= purchaseRequisitionSpecification1;
            }

            return specification;
        }

        /// <summary>
        /// startDate is used as given, while endDate is adjusted first; both bounds are inclusive
        /// (&gt;= and &lt;=) against CreatedDate. RecordStatus is a byte compared with the int
        /// argument, so a status above 255 matches nothing.
        /// </summary>
        public static Specification<PurchaseRequisition> PurchaseRequisitionByRecordStatusWithDateRange(int recordStatus, string text, DateTime startDate, DateTime endDate)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<PurchaseRequisition> specification = new DirectSpecification<PurchaseRequisition>
                (x => x.CreatedDate >= startDate && x.CreatedDate <= endDate
                && x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification = new DirectSpecification<PurchaseRequisition>(c => c.Department.Description.Contains(text));
                DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification1 = new DirectSpecification<PurchaseRequisition>(c => c.CreatedBy.Contains(text));

                // Department description and CreatedBy are ORed into one group before any
                // reference-number clause is added to it.
                var textSpecification = purchaseRequisitionSpecification | purchaseRequisitionSpecification1;

                var referenceNumber = 0;
                // The reference-number clause is only added when the stripped text parses as a
                // number. It is ORed into the group, so the date and status filter still holds.
                if (int.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    DirectSpecification<PurchaseRequisition> purchaseRequisition = new DirectSpecification<PurchaseRequisition>(x => x.ReferenceNumber == referenceNumber);
                    textSpecification |= purchaseRequisition;
                }

                specification &= textSpecification;
            }

            return specification;
        }

        /// <summary>
        /// Same as PurchaseRequisitionByRecordStatusWithDateRange, with an extra DepartmentId
        /// equality in the base filter. Because of that filter, a description match on another
        /// department's requisition is still excluded.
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

                var textSpecification = purchaseRequisitionSpecification | purchaseRequisitionSpecification1;

                var referenceNumber = 0;
                // For text that does not parse, such as "Stores", only the description and
                // CreatedBy clauses apply.
                if (int.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    DirectSpecification<PurchaseRequisition> purchaseRequisition = new DirectSpecification<PurchaseRequisition>(x => x.ReferenceNumber == referenceNumber);
                    textSpecification |= purchaseRequisition;
                }

                specification &= textSpecification;
            }

            return specification;
        }

        /// <summary>
        /// Unlike the other methods here, numeric text is ANDed, not ORed: "42" keeps only this
        /// department's requisitions with ReferenceNumber 42. Blank or non-numeric text returns
        /// every requisition of the department. The department description and the creator are
        /// never searched.
        /// </summary>
        public static ISpecification<PurchaseRequisition> PurchaseRequisitionsByDepartmentIdWithText(Guid departmentId, string text)
        {
            Specification<PurchaseRequisition> specification = new DirectSpecification<PurchaseRequisition>(x => x.DepartmentId == departmentId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var referenceNumber = 0;
                // A non-numeric text adds no reference-number condition.
                if (int.TryParse(text.StripPunctuation(), out referenceNumber))
                {
                    DirectSpecification<PurchaseRequisition> purchaseRequisitionSpecification = new DirectSpecification<PurchaseRequisition>(c => c.ReferenceNumber == referenceNumber);
                    specification &= purchaseRequisitionSpecification;
                }
            }

            return specification;
        }
    }
}
