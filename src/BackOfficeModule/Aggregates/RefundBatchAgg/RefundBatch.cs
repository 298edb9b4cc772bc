/*
 * Holds one refund batch as a persisted record: its branch and posting period links, a batch
 * number, reference, month, optional value date and priority, a status byte, and the audit and
 * authorization sign-offs. Entries point back to a batch by id; the batch itself holds no list of
 * them.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchEntryAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchAgg
{
    public class RefundBatch : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        
        public Guid PostingPeriodId { get; set; }
        public virtual PostingPeriod PostingPeriod { get; private set; }

        public int BatchNumber { get; set; }

        public string Reference { get; set; }
        public byte Month { get; set; }
        /// <summary>
        /// Nullable, so it stays null until something sets it.
        /// </summary>
        public DateTime? ValueDate { get; set; }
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
