/*
 * Plain data class for an inter-account transfer batch: the owning branch, a batch number,
 * byte-coded type, priority and status, remarks, and separate audit and authorization fields that
 * stay null until assigned. InterAccountTransferBatchFactory builds instances, and
 * InterAccountTransferBatchSpecifications filters them.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchAgg
{
    public class InterAccountTransferBatch : Entity
    {
        public Guid BranchId { get; set; }
        /// <summary>
        /// Only BranchId can be assigned from outside the class; Branch has a private setter.
        /// </summary>
        public virtual Branch Branch { get; private set; }
        public Int32 BatchNumber { get; set; }
        public Byte Type { get; set; }
        public String Remarks { get; set; }
        public Byte Priority { get; set; }
        public Byte Status { get; set; }
        public String AuditedBy { get; set; }
        public String AuditRemarks { get; set; }
        public DateTime? AuditedDate { get; set; }
        public String AuthorizedBy { get; set; }
        public String AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }

        public InterAccountTransferBatch()
        {
        }
    }
}
