/*
 * Represents a role with a description and a lock flag that only Lock and UnLock can change. Both
 * methods leave the flag as it is when the role is already in the requested state, so calling
 * either one twice has no further effect.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg
{
    /// <summary>
    /// A Role aggregate
    /// </summary>
    public class Role : Entity
    {
        public Role()
        { }

        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if(!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
