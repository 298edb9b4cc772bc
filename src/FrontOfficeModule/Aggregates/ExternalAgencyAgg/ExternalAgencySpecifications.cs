/*
 * Supplies query specifications for external agencies: a match-all default, an exact match on both
 * branch and agency type, and a search on the description.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExternalAgencyAgg
{
    public class ExternalAgencySpecifications
    {
        public static Specification<ExternalAgency> DefaultSpec()
        {
            Specification<ExternalAgency> specification = new TrueSpecification<ExternalAgency>();
            return specification;
        }

        public static ISpecification<ExternalAgency> ExternalAgencyWithBranchId(Guid branchId, int agencyType)
        {
            ISpecification<ExternalAgency> externalAgencySpecs =
            new DirectSpecification<ExternalAgency>(x => x.BranchId == branchId && x.AgencyType == agencyType);

            return externalAgencySpecs;
        }

        public static Specification<ExternalAgency> ExternalAgencyFullText(string text)
        {
            var specification = DefaultSpec();

            // Null, empty or whitespace text adds no condition, so the result then matches every
            // agency. Otherwise Description must contain the text exactly as passed in.
            if (!String.IsNullOrWhiteSpace(text))
            {
                ISpecification<ExternalAgency> textSpec0 = new DirectSpecification<ExternalAgency>(c =>
                    c.Description.Contains(text));
                specification &= (Specification<ExternalAgency>)textSpec0;
            }

            return specification;
        }
    }
}
