/*
 * Builds query specifications for roles attached to a temporary access control.
 */
using Domain.Seedwork.Specification;

using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlRoleAgg
{
    public static class TemporaryAccessControlRoleSpecifications
    {
        public static Specification<TemporaryAccessControlRole> DefaultSpec()
        {
            return new TrueSpecification<TemporaryAccessControlRole>();
        }

        /// <summary>
        /// Selects all role rows whose TemporaryAccessControlId equals the given id, with no other
        /// condition; an unknown id simply matches nothing.
        /// </summary>
        public static ISpecification<TemporaryAccessControlRole> 
            TemporaryAccessControlRoleWithTemporaryAccessControlId(
                Guid temporaryAccessControlId)
        {
            return new DirectSpecification<TemporaryAccessControlRole>
                (x => x.TemporaryAccessControlId == temporaryAccessControlId);
        }
    }
}
