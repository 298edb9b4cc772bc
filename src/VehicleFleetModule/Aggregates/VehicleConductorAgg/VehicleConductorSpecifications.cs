/*
 * Gives conductor queries one filter: DefaultSpec returns a TrueSpecification, so no conductor is
 * filtered out.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleConductorAgg
{
    public static class VehicleConductorSpecifications
    {
        public static Specification<VehicleConductor> DefaultSpec()
        {
            return new TrueSpecification<VehicleConductor>(); ;
        }
    }
}
