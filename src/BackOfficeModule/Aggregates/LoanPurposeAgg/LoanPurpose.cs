/*
 * Models a loan purpose as a node in a tree. ParentId and Parent link it to the node above,
 * Children holds the nodes below, and Code, Description, Category and Depth describe it. IsLocked
 * has a private setter, so other code changes it only through Lock and UnLock.
 */
using Domain.Seedwork;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanPurposeAgg
{
    public class LoanPurpose: Entity
    {
        #region LoanPurpose's Private Fields
        private HashSet<LoanPurpose> _children;
        #endregion

        #region LoanPurpose's Properties
        public Guid? ParentId { get; set; }

        /// <summary>
        /// Parent Loan Purpose
        /// </summary>
        [ForeignKey("ParentId")]
        public virtual LoanPurpose Parent { get; private set; }

        public int Code { get; set; }

        public string Description { get; set; }

        public short Category { get; set; }

        public int Depth { get; set; }

        public bool IsLocked { get; private set; }

        #endregion
        #region LoanPurpose's Methods
        /// <summary>
        /// Sets IsLocked only when it is false, so calling Lock on a locked purpose does nothing.
        /// </summary>
        public void Lock()
        {
            if (!this.IsLocked)
            {
                this.IsLocked = true;
            }
        }
        public void UnLock()
        {
            if (this.IsLocked)
            {

                this.IsLocked = false;
            }
        }
        #endregion

        #region LoanPurpose Navigation Property

        public virtual ICollection<LoanPurpose> Children
        {
            // Created on first read, so Children is never null, even for a purpose that has no
            // children.
            get { return _children ?? (_children = new HashSet<LoanPurpose>()); }
            private set { _children = new HashSet<LoanPurpose>(value); }
        }
        #endregion
    }
}
