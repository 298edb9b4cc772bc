/*
 * Inventory category entity arranged as a tree: each category may point to a parent and keeps its
 * children in a set created on first read. It carries optional links to two chart-of-account
 * entries and a lock flag that only Lock and UnLock can change.
 */
using Domain.Seedwork;
using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryCategoryAgg
{
    public class InventoryCategory : Entity
    {
        private HashSet<InventoryCategory> _children;
        public Guid? ParentId { get; set; }
        public virtual InventoryCategory Parent { get; private set; }
        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public Guid? ExpenseChartOfAccountId { get; set; }
        public virtual ChartOfAccount ExpenseChartOfAccount { get; private set; }
        /// <summary>
        /// The factory does not set Depth, so it stays 0 unless assigned elsewhere.
        /// </summary>
        public Int32 Depth { get; set; }
        public string Description { get; set; }
        public Int16 Type { get; set; }
        public string Remarks { get; set; }
        public bool IsLocked { get; private set; }
        public virtual ICollection<InventoryCategory> Children
        {
            get
            {
                if (_children == null)
                {
                    _children = new HashSet<InventoryCategory>();
                }
                return _children;
            }
            // The assigned collection is copied into a new HashSet, and a null value makes the
            // constructor throw.
            private set => _children = new HashSet<InventoryCategory>(value);
        }
        /// <summary>
        /// Lock and UnLock are idempotent: locking a locked category or unlocking an unlocked one
        /// changes nothing.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked) IsLocked = true;
        }
        public void UnLock()
        {
            if (IsLocked) IsLocked = false;
        }
    }
}
