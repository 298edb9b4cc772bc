/*
 * Gives driver queries a single filter, DefaultSpec, a TrueSpecification that lets every driver
 * through.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleDriverAgg
{
    public static class VehicleDriverSpecifications
    {
        public static Specification<VehicleDriver> DefaultSpec()
        {
            return new TrueSpecification<VehicleDriver>();
        }
    }
}
