/*
 * Workflow entity for an approval process on one record, holding its branch, its permission type,
 * status bytes and approval counts.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowItemAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowAgg
{
    public class Workflow : Entity
    {
        public Guid RecordId { get; set; }      
        public int ReferenceNumber { get; set; }
        public Guid BranchId { get; set; }
        public byte Status { get; set; }
        public byte MatchedStatus { get; set; }
        public int SystemPermissionType { get; set; }
        public int RequiredApprovals { get; set; }
        /// <summary>
        /// The status bytes and approval counters are plain settable values with no checks;
        /// QueableWorkflows filters on Status and MatchedStatus.
        /// </summary>
        public int CurrentApprovals { get; set; }
        public string SecondaryReference { get; set; }
    }
}
