using System;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableEntryAgg
{
    /// <summary>
    ///   AutoshopReceivableEntrySpecifications
    /// </summary>
    public static class AutoshopReceivableEntrySpecifications
    {
        /// <summary>
        ///   Defines the default specification.
        /// </summary>
        /// <returns> </returns>
        public static Specification<AutoshopReceivableEntry> DefaultSpec()
        {
            // Matches every entry and serves as the neutral starting point for combining other
            // specifications.
            return new TrueSpecification<AutoshopReceivableEntry>();
        }

        /// <summary>
        ///   AutoshopReceivableEntries for AutoshopReceivableId.
        /// </summary>
        /// <param name="autoshopReceivableId">The AutoshopReceivable identifier.</param>
        /// <returns> </returns>
        public static Specification<AutoshopReceivableEntry> AutoshopReceivableEntryWithAutoshopReceivableId(Guid autoshopReceivableId)
        {
            // Selects all lines belonging to one receivable; an empty Guid simply matches no rows
            // unless some entry carries that key.
            return new DirectSpecification<AutoshopReceivableEntry>(c => c.AutoshopReceivableId == autoshopReceivableId);
        }

    }
}
