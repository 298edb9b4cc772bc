/*
 * Represents a designation that can sit under a parent and hold child designations, with a lock
 * flag that only Lock and UnLock change. Children is created on first use, so it is never null.
 */
using Domain.Seedwork;
using System;
using System.Collections.Generic;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg
{
    public class Designation : Entity
    {
        /// <summary>
        /// Backing set for Children, which stays null until Children is first read or assigned.
        /// </summary>
        HashSet<Designation> _children;

        public Guid? ParentId { get; set; }
        public virtual Designation Parent { get; private set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
        public int Depth { get; set; }
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (IsLocked == false)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked == true)
            {
                IsLocked = false;
            }
        }

        public virtual ICollection<Designation> Children
        {
            get
            {
                // Because the set is created on first read, a new entity returns an empty
                // collection rather than null, and the HashSet refuses an item equal to one it
                // already holds.
                if (_children == null)
                {
                    _children = new HashSet<Designation>();
                }
                return _children;
            }
            private set
            {
                // Copies the given items into a new set instead of keeping the caller's
                // collection; a null value makes the HashSet constructor throw.
                _children = new HashSet<Designation>(value);
            }
        }

    }
}
