/*
 * Creates a WorkflowItemEntry for a workflow item with a new identity, the given remarks, decision
 * text and biometrics flag, and the local time as CreatedDate.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowItemEntryAgg
{
    public static class WorkflowItemEntryFactory
    {
        public static WorkflowItemEntry CreateWorkflowItemEntry(Guid workflowItemId, string remarks, string decision, bool usedBiometrics)
        {
            var item = new WorkflowItemEntry();

            item.GenerateNewIdentity();

            item.WorkflowItemId = workflowItemId;
            item.Remarks = remarks;
            item.Decision = decision;
            item.UsedBiometrics = usedBiometrics;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
