/*
 * Creates a Workflow for a record with a new identity and the local time as CreatedDate.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowAgg
{
    public static class WorkflowFactory
    {
        public static Workflow CreateWorkflow(Guid recordId, int referenceNumber, Guid branchId,
            int systemPermissionType, int requiredApprovals, string secondaryReference)
        {
            var item = new Workflow();

            item.GenerateNewIdentity();

            item.RecordId = recordId;
            item.ReferenceNumber = referenceNumber;
            item.BranchId = branchId;
            item.SystemPermissionType = systemPermissionType;
            item.RequiredApprovals = requiredApprovals;
            item.SecondaryReference = secondaryReference;
            // Status, MatchedStatus and CurrentApprovals keep their default of 0, so
            // QueableWorkflows does not return a new workflow until its Status becomes 2 or 3.
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
