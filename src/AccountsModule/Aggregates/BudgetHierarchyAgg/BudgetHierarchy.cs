/*
 * Models one node of a budget tree, with an optional parent and chart-of-account link, a
 * description, category, remarks, depth and a lock flag. IsLocked has a private setter, so Lock
 * and UnLock are the only way to change it from outside.
 */
using System;

using System.Collections.Generic;




using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;

using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetHierarchyAgg

{
    public class BudgetHierarchy : Entity

    {

        #region Primitive Properties



        public Guid? ParentId { get; set; }



        public Guid? ChartOfAccountId { get; set; }



        public string Description { get; set; }



        public short Category { get; set; }



        public string Remarks { get; set; }



        public Int32 Depth { get; set; }



        public bool IsLocked { get; private set; }



        /// <summary>
        /// Idempotent: locking an already locked node, or unlocking an unlocked one, changes
        /// nothing.
        /// </summary>
        public void Lock()

        {

            if (IsLocked == false)

            {

                this.IsLocked = true;

            }



        }



        public void UnLock()

        {

            if (IsLocked == true)

            {

                this.IsLocked = false;

            }



        }

        #endregion



        #region Navigation Properties





        private HashSet<BudgetHierarchy> _children;



        public virtual BudgetHierarchy Parent { get; private set; }



        public virtual ICollection<BudgetHierarchy> Children

        {

            // The set is created on first read, so callers never get a null collection.
            get { return _children ?? (_children = new HashSet<BudgetHierarchy>()); }

            // The assigned collection is copied into a new HashSet, so later changes to the source
            // do not affect this node.
            private set { _children = new HashSet<BudgetHierarchy>(value); }

        }



        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        #endregion

    }

}
