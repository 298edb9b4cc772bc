/*
 * Specifications for EmployeeInBranch links: one matches every branch link of an employee, the
 * other a single employee and branch pair, which can find an existing assignment before another is
 * created.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.EmployeeInBranchAgg
{
    public static class EmployeeInBranchSpecifications
    {
        public static Specification<EmployeeInBranch> Employee(Guid employeeId)
        {
            var spec = new DirectSpecification<EmployeeInBranch>(m => m.EmployeeId == employeeId);

            return spec;
        }

        public static Specification<EmployeeInBranch> EmployeeAndBranch(Guid employeeId, Guid branchId)
        {
            var spec = new DirectSpecification<EmployeeInBranch>(m => m.EmployeeId == employeeId && m.BranchId == branchId);

            return spec;
        }
    }
}
