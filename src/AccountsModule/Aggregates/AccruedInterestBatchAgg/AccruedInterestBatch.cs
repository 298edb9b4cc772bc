/*
 * Represents an accrued-interest batch that links a branch and a customer account balance spool,
 * each through a Guid id plus a navigation property, and carries a batch number, month, value
 * date, reference, priority, status, and the audit and authorization trail.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchAgg
{
    public class AccruedInterestBatch : Seedwork.Entity
    {
        public Guid BranchId { get; set; }
        /// <summary>
        /// The setter is private, so other code links a branch by setting BranchId rather than
        /// assigning this property.
        /// </summary>
        public virtual Branch Branch { get; private set; }
        public Guid CustomerAccountBalanceSpoolId { get; set; }
        public virtual CustomerAccountBalanceSpool CustomerAccountBalanceSpool { get; private set; }
        public int BatchNumber { get; set; }
        public byte Month { get; set; }
        public DateTime? ValueDate { get; set; }
        public string Reference { get; set; }
        public byte Priority { get; set; }
        /// <summary>
        /// Stored as a byte; the specifications compare it against an int status code.
        /// </summary>
        public byte Status { get; set; }
        public bool IgnoreNegativeYield { get; set; }
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        public DateTime? AuditedDate { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }

        public AccruedInterestBatch()
        { }
    }
}
