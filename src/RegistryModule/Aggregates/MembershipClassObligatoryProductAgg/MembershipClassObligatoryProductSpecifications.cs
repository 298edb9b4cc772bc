/*
 * Supplies specifications for obligatory product records: one that matches all, one for all
 * records of a membership class, and one for all records that point at a target product.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassObligatoryProductAgg
{
    public static class MembershipClassObligatoryProductSpecifications
    {
        public static Specification<MembershipClassObligatoryProduct> DefaultSpec()
        {
            Specification<MembershipClassObligatoryProduct> specification = new TrueSpecification<MembershipClassObligatoryProduct>();

            return specification;
        }

        public static ISpecification<MembershipClassObligatoryProduct> MembershipClassObligatoryProductWithMembershipClassId(System.Guid membershipClassId)
        {
            ISpecification<MembershipClassObligatoryProduct> specification = new DirectSpecification<MembershipClassObligatoryProduct>(x => x.MembershipClassId == membershipClassId);

            return specification;
        }

        public static ISpecification<MembershipClassObligatoryProduct> MembershipClassObligatoryProductWithTargetProductId(System.Guid targetProductId)
        {
            // Searches across every class, so it answers which classes require a given product.
            // Several classes, or several records of one class, can match.
            ISpecification<MembershipClassObligatoryProduct> specification = new DirectSpecification<MembershipClassObligatoryProduct>(x => x.TargetProductId == targetProductId);

            return specification;
        }
    }
}
