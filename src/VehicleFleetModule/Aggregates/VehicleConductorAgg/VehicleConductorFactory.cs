/*
 * Declares an internal class in the conductor namespace that has no members.
 */
namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleConductorAgg
{
    class VehicleConductorFactory
    {
    }
}
