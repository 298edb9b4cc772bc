using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowItemAgg
{
    /// <summary>
    /// One approval step of a workflow: the role that approves it, the approvals required and given
    /// so far, and its priority. WorkflowItemEntry rows record the decisions taken on it.
    /// </summary>
    public class WorkflowItem : Entity
    {
        /// <summary>
        /// Key of the workflow, with no navigation here; entries are searched by workflow through
        /// it.
        /// </summary>
        public Guid WorkflowId { get; set; }
        public int RequiredApprovals { get; set; }
        public int CurrentApprovals { get; set; }
        public string RoleName { get; set; }
        public int ApprovalPriority { get; set; }
        public bool IsDepartmental { get; set; }
        /// <summary>
        /// A byte code narrowed from the factory's int; nothing here compares it with an enum.
        /// </summary>
        public byte Status { get; set; }
    }
}
