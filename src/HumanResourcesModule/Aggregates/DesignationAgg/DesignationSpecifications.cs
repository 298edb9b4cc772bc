/*
 * Supplies Designation query specifications: a match-all base, a description substring search
 * built on it, and a filter for designations that have no parent.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg
{
    public static class DesignationSpecifications
    {
        public static Specification<Designation> DefaultSpec()
        {
            Specification<Designation> designationSpec = new TrueSpecification<Designation>();

            return designationSpec;
        }
        public static Specification<Designation> DesignationFullText(string text)
        {
            Specification<Designation> designationSpec = DefaultSpec();

            // Null, empty or whitespace text leaves the match-all spec, so every designation
            // matches.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<Designation> description = new DirectSpecification<Designation>(c => c.Description.Contains(text));
                designationSpec &= description;
            }

            return designationSpec;
        }

        public static ISpecification<Designation> ParentDesignations()
        {
            // The TrueSpecification operand adds no restriction; only the null ParentId test
            // filters anything.
            return new TrueSpecification<Designation>() & new DirectSpecification<Designation>(c => c.ParentId == null);
        }
    }
}
