/*
 * Holds a withdrawal settlement batch for one branch, with its number, category, reference,
 * priority and status, plus separate audit and authorization details that each record who acted,
 * their remarks and an optional date. Priority and Status are stored as bytes, and entries are
 * only queued once the batch Status equals Authorized.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalNotificationAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchAgg
{
    public class WithdrawalSettlementBatch : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public int BatchNumber { get; set; }
        public int Category { get; set; }
        public string Reference { get; set; }
        public byte Priority { get; set; }
        public byte Status { get; set; }
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        public DateTime? AuditedDate { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
    }
}
