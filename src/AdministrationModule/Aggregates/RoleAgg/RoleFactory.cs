/*
 * Creates a Role with the given description, a new identity and a local-time CreatedDate. It
 * starts unlocked because IsLocked keeps its default of false.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg
{
    /// <summary>
    /// Factory to create occurences of type Role
    /// </summary>
    public static class RoleFactory
    {
        public static Role CreateRole(string description)
        {
            var entity = new Role();
            entity.GenerateNewIdentity();
            entity.Description = description;
            entity.CreatedDate = DateTime.Now;
            return entity;
        }
    }
}
