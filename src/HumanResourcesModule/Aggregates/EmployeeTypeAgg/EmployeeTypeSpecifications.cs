/*
 * Builds query specifications for EmployeeType that combine with & and |. DefaultSpec matches
 * every row and is the base that the full-text filter narrows.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAgg
{
    public static class EmployeeTypeSpecifications
    {
        public static Specification<EmployeeType> DefaultSpec()
        {
            return new TrueSpecification<EmployeeType>();
        }
        public static Specification<EmployeeType> EmployeeTypeFullText(string text)
        {
            Specification<EmployeeType> spec = DefaultSpec();
            // Null or blank text leaves the match-all spec, so an empty search returns every
            // employee type.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<EmployeeType>(c => c.Description.Contains(text));
                var spec2 = new DirectSpecification<EmployeeType>(c => c.ChartOfAccount.AccountName.Contains(text));
                // A row matches when the text occurs in its description or in its linked account's
                // name.
                spec &= (spec1 | spec2);

            }
            return spec;
        }

        public static Specification<EmployeeType> EmployeeTypeWithCategory(int employeeCategory)
        {
            // The byte Category is widened to int for this comparison, so a category above 255
            // matches nothing.
            Specification<EmployeeType> spec = new DirectSpecification<EmployeeType>(x => x.Category == employeeCategory);

            return spec;
        }  

    }
}
