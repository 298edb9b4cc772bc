/*
 * Supplies query specifications for LeaveType: a match-all default and a description search built
 * on top of it.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.LeaveTypeAgg
{
    public class LeaveTypeSpecifications
    {
        public static Specification<LeaveType> DefaultSpec()
        {
            return new TrueSpecification<LeaveType>();
        }

        public static Specification<LeaveType> LeaveTypeFullText(string filterText)
        {
            Specification<LeaveType> spec = DefaultSpec();
            // Null or whitespace text returns the match-all spec. Otherwise the spec is ANDed with
            // a description substring test, so "sick" keeps only types whose description contains
            // "sick".
            if (!string.IsNullOrWhiteSpace(filterText))
            {
                var specTemp = new DirectSpecification<LeaveType>(c => c.Description.Contains(filterText));
                spec &= specTemp;
            }
            return spec;
        }
    }
}
