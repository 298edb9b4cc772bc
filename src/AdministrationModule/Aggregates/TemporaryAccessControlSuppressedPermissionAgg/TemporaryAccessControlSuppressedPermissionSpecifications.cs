/*
 * Builds query specifications for permissions suppressed under a temporary access control.
 */
using Domain.Seedwork.Specification;

using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlSuppressedPermissionAgg
{
    public static class TemporaryAccessControlSuppressedPermissionSpecifications
    {
        public static Specification<TemporaryAccessControlSuppressedPermission> DefaultSpec()
        {
            return new TrueSpecification<TemporaryAccessControlSuppressedPermission>();
        }

        /// <summary>
        /// Selects every suppressed permission row belonging to the given temporary access control
        /// by comparing TemporaryAccessControlId only, whatever its SystemPermissionType.
        /// </summary>
        public static ISpecification<TemporaryAccessControlSuppressedPermission> 
            TemporaryAccessControlSuppressedPermissionWithTemporaryAccessControlId(
                Guid temporaryAccessControlId)
        {
            return new DirectSpecification<TemporaryAccessControlSuppressedPermission>
                (x => x.TemporaryAccessControlId == temporaryAccessControlId);
        }
    }
}
