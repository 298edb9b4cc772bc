/*
 * Builds query filters for fleet products: DefaultSpec matches all of them, and FullText narrows
 * to descriptions that contain the search text.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleFleetProductAgg
{
    public static class VehicleFleetProductSpecifications
    {
        public static Specification<VehicleFleetProduct> DefaultSpec()
        {
            return new TrueSpecification<VehicleFleetProduct>(); ;
        }

        public static ISpecification<VehicleFleetProduct> FullText(string text)
        {
            Specification<VehicleFleetProduct> spec = DefaultSpec();

            // Null, empty or whitespace text returns the default spec unchanged. Otherwise the
            // description test is ANDed on, so "bus" keeps only descriptions that contain "bus".
            if (!string.IsNullOrWhiteSpace(text))
            {
                var fullTextSpec = new DirectSpecification<VehicleFleetProduct>(x => x.Description.Contains(text));                
                spec &= fullTextSpec;
            }

            return spec;
        }
    }
}
