/*
 * Creates a SystemPermissionTypeInBranch with a new identity, the given int permission type and
 * branch id, and the local time as CreatedDate; the int is stored as given, without validation.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemPermissionTypeInBranchAgg
{
    public static class SystemPermissionTypeInBranchFactory
    {
        public static SystemPermissionTypeInBranch CreateSystemPermissionTypeInBranch(int systemPermissionType, Guid branchId)
        {
            var item = new SystemPermissionTypeInBranch();

            item.GenerateNewIdentity();

            item.SystemPermissionType = systemPermissionType;
            item.BranchId = branchId;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
