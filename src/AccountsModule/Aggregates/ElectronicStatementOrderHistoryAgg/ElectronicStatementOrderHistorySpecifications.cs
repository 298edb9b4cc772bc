/*
 * Builds query specifications for electronic statement order history: a match-all default, a
 * filter by order id, and a filter by order id within a CreatedDate range.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderHistoryAgg
{
    public static class ElectronicStatementOrderHistorySpecifications
    {
        public static Specification<ElectronicStatementOrderHistory> DefaultSpec()
        {
            return new TrueSpecification<ElectronicStatementOrderHistory>();
        }

        public static Specification<ElectronicStatementOrderHistory> ElectronicStatementOrderHistoryWithElectronicStatementOrderId(Guid electronicStatementOrderId)
        {
            Specification<ElectronicStatementOrderHistory> specs = DefaultSpec();

            // Guid.Empty skips the id filter, so the result matches history for every order.
            if (electronicStatementOrderId != Guid.Empty)
            {
                DirectSpecification<ElectronicStatementOrderHistory> scheduleIdSpec = new DirectSpecification<ElectronicStatementOrderHistory>(c => c.ElectronicStatementOrderId == electronicStatementOrderId);
                specs &= scheduleIdSpec;
            }

            return specs;
        }

        public static Specification<ElectronicStatementOrderHistory> ElectronicStatementOrderHistoryWithDateRange(Guid electronicStatementOrderId, DateTime startDate, DateTime endDate)
        {
            // Both bounds are inclusive and the id is always applied, Guid.Empty included; endDate
            // is used as passed, so a midnight value excludes later entries that day.
            return new DirectSpecification<ElectronicStatementOrderHistory>(c => c.ElectronicStatementOrderId == electronicStatementOrderId && c.CreatedDate >= startDate && c.CreatedDate <= endDate);
        }
    }
}
