/*
 * Provides specifications for querying ElectronicStatementOrderEntry records, either unfiltered or
 * limited to the entries of one order.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderEntryAgg
{
    public static class ElectronicStatementOrderEntrySpecifications
    {
        /// <summary>
        /// Adds no condition, so every entry qualifies.
        /// </summary>
        public static Specification<ElectronicStatementOrderEntry> DefaultSpec()
        {
            Specification<ElectronicStatementOrderEntry> spec = new TrueSpecification<ElectronicStatementOrderEntry>();

            return spec;
        }

        /// <summary>
        /// Specification to filter electronicStatementOrderEntries by electronicStatementOrderId
        /// </summary>
        /// <param name="electronicStatementOrderId"></param>
        /// <returns></returns>
        public static Specification<ElectronicStatementOrderEntry> ElectronicStatementOrderEntryWithElectronicStatementOrderId(Guid electronicStatementOrderId)
        {
            // An exact equality on the foreign key, so it returns every entry belonging to one
            // order and involves no pattern matching.
            Specification<ElectronicStatementOrderEntry> spec = new DirectSpecification<ElectronicStatementOrderEntry>(c => c.ElectronicStatementOrderId == electronicStatementOrderId);

            return spec;
        }
    }
}
