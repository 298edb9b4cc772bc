using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionAgg
{
    /// <summary>
    /// 	Class that implements specifications for RequisitionAgg
    ///  </summary>
    public static class RequisitionSpecifications
	{
        /// <summary>
        /// Default criteria for a new specification
        /// </summary>
        public static Specification<Requisition> DefaultSpec()
        {
            return new TrueSpecification<Requisition>();
        }

        /// <summary>
        /// Blank or whitespace text returns the true specification, which matches every
        /// requisition.
        /// </summary>
        public static Specification<Requisition> RequisitionFullText(string text)
        {
            Specification<Requisition> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<Requisition> spec2 = new DirectSpecification<Requisition>(c => c.Department.Description.Contains(text));

                // Text that parses as a number, punctuation stripped, may also be the reference number.
                var number = 0;
                if (int.TryParse(text.StripPunctuation(), out number))
                    spec2 |= new DirectSpecification<Requisition>(c => c.ReferenceNumber == number);

                // Matches if either condition holds; the result is then ANDed onto the default.
                specification &= spec2;
            }
            return specification;
        }

        /// <summary>
        /// Filters by creation date between startDate and the adjusted endDate, both bounds
        /// inclusive, and by exact record status.
        /// </summary>
        public static Specification<Requisition> RequisitionByRecordStatusWithDateRange(int recordStatus, string text, DateTime startDate, DateTime endDate)
        {
            // endDate goes through AdjustTimeSpan before it is used as the inclusive upper bound.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<Requisition> specification = new DirectSpecification<Requisition>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);
            if (!string.IsNullOrWhiteSpace(text))
            {
                //in two
                var itemSpec1 = new DirectSpecification<Requisition>(c => c.Department.Description.Contains(text));
                var itemSpec2 = new DirectSpecification<Requisition>(c => c.CreatedBy.Contains(text));
                // Text must appear in the department description or in CreatedBy.
                var textSpec = itemSpec1 | itemSpec2;

                //there is numeric
                var number = 0;
                // Numeric text is one more alternative: "12" also matches the row whose reference
                // is 12, within the date range and status.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    var spec1 = new DirectSpecification<Requisition>(x => x.ReferenceNumber == number);
                    textSpec |= (spec1);
                }
                specification &= textSpec;

            }
            return specification;
        }

        /// <summary>
        /// Same as the record status and date range filter, further limited to one department.
        /// </summary>
        public static Specification<Requisition> RequisitionByDepartmentIdAndRecordStatusWithDateRange(
            Guid departmentId, int recordStatus, string text, DateTime startDate, DateTime endDate)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<Requisition> specification = new DirectSpecification<Requisition>(x => x.DepartmentId == departmentId && x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);
            if (!string.IsNullOrWhiteSpace(text))
            {
                //in two
                var itemSpec1 = new DirectSpecification<Requisition>(c => c.Department.Description.Contains(text));
                var itemSpec2 = new DirectSpecification<Requisition>(c => c.CreatedBy.Contains(text));
                var textSpec = itemSpec1 | itemSpec2;

                //there is numeric
                var number = 0;
                // Text is parsed with punctuation stripped; non-numeric text adds no reference
                // alternative.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    var spec1 = new DirectSpecification<Requisition>(x => x.ReferenceNumber == number);
                    textSpec |= (spec1);
                }
                specification &= textSpec;

            }
            return specification;
        }

        /// <summary>
        /// Always limited to the department; text that parses as a number adds an equality check
        /// on the reference number.
        /// </summary>
        public static ISpecification<Requisition> RequisitionsByDepartmentIdWithText(Guid departmentId,string text)
        {
            //assumption is that there is a department Id
            Specification<Requisition> specification =
                new DirectSpecification<Requisition>(x => x.DepartmentId == departmentId);

            var number = 0;
            if (!string.IsNullOrWhiteSpace(text) && int.TryParse(text.StripPunctuation(), out number))
            {
                var spec1 = new DirectSpecification<Requisition>(c => c.ReferenceNumber == number);
                specification &= (spec1);
            }
            return specification;
        }

    }
}
