/*
 * Specifications for Workflow: a match-all default, a lookup of a record's workflow for one
 * permission type, and a queue filter for recent workflows.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowAgg
{
    public static class WorkflowSpecifications
    {
        public static Specification<Workflow> DefaultSpec()
        {
            Specification<Workflow> specification = new TrueSpecification<Workflow>();

            return specification;
        }

        public static Specification<Workflow> WorkflowByRecordAndType(Guid recordId, int systemPermissionType)
        {
            var spec = new DirectSpecification<Workflow>(x => x.RecordId == recordId && x.SystemPermissionType == systemPermissionType);

            return spec;
        }

        public static Specification<Workflow> QueableWorkflows(int daysCap)
        {
            // SqlFunctions run only when translated in a LINQ to Entities query, not in memory.
            // DATEDIFF counts day boundaries against the server clock: with daysCap 7, a workflow
            // created 7 boundaries ago still qualifies, but one created 8 ago does not.
            var spec = new DirectSpecification<Workflow>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap &&
                                                              (c.Status == 2 || c.Status == 3) && c.MatchedStatus == 0);

            return spec;
        }
    }
}
