/*
 * Creates an EmployeeInBranch link with a new identity, the given employee and branch ids, and the
 * local time as CreatedDate; duplicates are not checked here.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.EmployeeInBranchAgg
{
    public static class EmployeeInBranchFactory
    {
        public static EmployeeInBranch CreateEmployeeInBranch(Guid employeeId, Guid branchId)
        {
            var item = new EmployeeInBranch();

            item.GenerateNewIdentity();

            item.EmployeeId = employeeId;
            item.BranchId = branchId;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
