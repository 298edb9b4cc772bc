/*
 * Models one bulk message batch owned by a branch. It carries the batch number, type, subject,
 * body, reference, priority and status, plus audit and authorization details that stay null until
 * someone fills them. Branch has a private setter, so outside this class the link is made through
 * BranchId.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchAgg
{
    public class BulkMessageBatch : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public int BatchNumber { get; set; }
        public byte MessageType { get; set; }
        public string MessageSubject { get; set; }
        public string MessageBody { get; set; }
        public string Reference { get; set; }
        public byte Priority { get; set; }
        /// <summary>
        /// Held as a byte, while BulkMessageBatchSpecifications compares it with an int status.
        /// </summary>
        public byte Status { get; set; }

        public BulkMessageBatch()
        {
        }

        #region Auditing
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        public DateTime? AuditedDate { get; set; }
        #endregion

        #region Authorization
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        #endregion
    }
}
