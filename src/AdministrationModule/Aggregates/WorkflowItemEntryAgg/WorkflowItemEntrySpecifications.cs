/*
 * Specifications for WorkflowItemEntry: a match-all default, the entries of one workflow item, and
 * the entries of a whole workflow.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowItemEntryAgg
{
    public static class WorkflowItemEntrySpecifications
    {
        public static Specification<WorkflowItemEntry> DefaultSpec()
        {
            Specification<WorkflowItemEntry> specification = new TrueSpecification<WorkflowItemEntry>();
            return specification;
        }

        public static Specification<WorkflowItemEntry> WorkflowItemEntryByWorkflowItem(Guid workFlowItemId)
        {
            var spec = new DirectSpecification<WorkflowItemEntry>(x => x.WorkflowItemId == workFlowItemId);
            return spec;
        }

        public static Specification<WorkflowItemEntry> WorkflowItemEntryByWorkflow(Guid workFlowId)
        {
            // Filters through the WorkflowItem navigation property, so the query joins each entry
            // to its item and matches on the item's WorkflowId, covering every item of the
            // workflow.
            var spec = new DirectSpecification<WorkflowItemEntry>(x => x.WorkflowItem.WorkflowId == workFlowId);
            return spec;
        }
    }
}
