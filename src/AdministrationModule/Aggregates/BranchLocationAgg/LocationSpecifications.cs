/*
 * Query specifications for Location; apart from DefaultSpec, every filter here leaves out locked
 * locations.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg
{
    public static class LocationSpecifications
    {
        public static Specification<Location> DefaultSpec()
        {
            Specification<Location> specification = new TrueSpecification<Location>();

            return specification;
        }

        public static Specification<Location> LocationFullText(string text)
        {
            // The search starts from an unlocked-only filter rather than DefaultSpec, so blank or
            // null text returns all unlocked locations.
            Specification<Location> specification = new DirectSpecification<Location>(c => c.IsLocked == false);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec = new DirectSpecification<Location>(c => c.Description.Contains(text));
                specification &= spec;
            }

            return specification;
        }

        public static ISpecification<Location> LocationWithBranchId(Guid branchId)
        {
            // Branch and lock conditions sit in one expression: unlocked locations of a single
            // branch.
            var spec = new DirectSpecification<Location>(x => x.BranchId == branchId && x.IsLocked == false);
            return spec;
        }
    }
}
