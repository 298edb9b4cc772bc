using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowItemAgg
{
    public class WorkflowItem : Entity
    {
        public Guid WorkflowId { get; set; }
        public int RequiredApprovals { get; set; }
        public int CurrentApprovals { get; set; }
        public string RoleName { get; set; }
        public int ApprovalPriority { get; set; }
        public bool IsDepartmental { get; set; }
        public byte Status { get; set; }
    }
}
