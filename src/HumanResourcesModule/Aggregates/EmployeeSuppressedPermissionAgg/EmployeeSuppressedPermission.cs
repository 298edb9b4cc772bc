/*
 * Links a temporary role, by EmployeeTemporaryRoleId, to a permission code stored as an int, with
 * a free-text reason. Nothing here checks that the code is a defined permission value.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg;
using Domain.Seedwork;
using System.ComponentModel.DataAnnotations;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeSuppressedPermissionAgg
{
    public class EmployeeSuppressedPermission : Entity
    {
        public Guid EmployeeTemporaryRoleId { get; set; }
        public virtual EmployeeTemporaryRole EmployeeTemporaryRole { get; private set; }

        public int SystemPermissionType { get; set; }

        public string Reason { get; set; }
    }
}
