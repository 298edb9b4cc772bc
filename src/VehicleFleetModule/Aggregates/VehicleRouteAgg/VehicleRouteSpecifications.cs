/*
 * Builds route filters: DefaultSpec matches every route, and FullText narrows to routes whose
 * description contains the text.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleRouteAgg
{
    public static class VehicleRouteSpecifications
    {
        public static Specification<VehicleRoute> DefaultSpec()
        {
            return new TrueSpecification<VehicleRoute>(); ;
        }

        public static ISpecification<VehicleRoute> FullText(string text)
        {
            Specification<VehicleRoute> spec = DefaultSpec();

            // Null or whitespace text keeps the match-all default; otherwise the description test
            // is ANDed on.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var fullTextSpec = new DirectSpecification<VehicleRoute>(x => x.Description.Contains(text));
                spec &= fullTextSpec;
            }

            return spec;
        }
    }
}
