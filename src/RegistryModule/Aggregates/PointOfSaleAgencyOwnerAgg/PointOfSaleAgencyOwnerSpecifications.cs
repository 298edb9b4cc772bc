/*
 * Provides a match-all specification and one that limits owners to a single agency.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyOwnerAgg
{
    public static class PointOfSaleAgencyOwnerSpecifications
    {
        public static Specification<PointOfSaleAgencyOwner> DefaultSpec()
        {
            Specification<PointOfSaleAgencyOwner> specification = new TrueSpecification<PointOfSaleAgencyOwner>();
            return specification;
        }

        /// <summary>
        /// Compares the owner's own foreign key column, so no navigation to the agency is needed.
        /// </summary>
        public static ISpecification<PointOfSaleAgencyOwner> WithPointOfSaleAgencyId(Guid pointOfSaleAgencyId)
        {
            return new DirectSpecification<PointOfSaleAgencyOwner>(c => c.PointOfSaleAgencyId == pointOfSaleAgencyId);
        }
    }
}
