/*
 * Creates a WorkflowItem under a workflow with a new identity, the given approval counts, role
 * name, priority and departmental flag, and the local time as CreatedDate.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowItemAgg
{
    public static class WorkflowItemFactory
    {
        public static WorkflowItem CreateWorkflowItem(Guid workflowId,
            int requiredApprovals,
            int currentApprovals,
            string roleName,
            int approvalPriority,
            int status,
            bool isDepartmental)
        {
            var item = new WorkflowItem();

            item.GenerateNewIdentity();

            item.WorkflowId = workflowId;
            item.RequiredApprovals = requiredApprovals;
            item.CurrentApprovals = currentApprovals;
            item.RoleName = roleName;
            item.ApprovalPriority = approvalPriority;
            item.IsDepartmental = isDepartmental;
            // The int status is cast to byte; in an unchecked context only the low 8 bits are
            // kept, so 258 is stored as 2.
            item.Status = (byte)status;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
