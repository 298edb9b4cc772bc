/*
 * Appraisal target entity arranged as a tree, where each node refers to an optional parent through
 * ParentId and keeps its children in a set that is created when first read. Each node carries a
 * description, byte-coded Type and AnswerType values, a Depth, and a lock flag that only Lock and
 * UnLock can change.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAppraisalTargetAgg
{
    public class EmployeeAppraisalTarget : Entity
    {
        private HashSet<EmployeeAppraisalTarget> _children;

        public Guid? ParentId { get; set; }
        public virtual EmployeeAppraisalTarget Parent { get; private set; }

        public string Description { get; set; }

        public byte Type { get; set; }
        public byte AnswerType { get; set; }

        public int Depth { get; set; }

        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked) { IsLocked = true; }
        }

        public void UnLock()
        {
            if (IsLocked) { IsLocked = false; }
        }

        public virtual ICollection<EmployeeAppraisalTarget> Children
        {
            // The set is created on first read, so callers get an empty collection rather than
            // null and can add children straight away.
            get { return _children ?? (_children = new HashSet<EmployeeAppraisalTarget>()); }
            // The incoming sequence is copied into a new set, so later changes to the source do
            // not reach this node and equal items collapse to one. A null value makes the HashSet
            // constructor throw.
            private set { _children = new HashSet<EmployeeAppraisalTarget>(value); }
        }
    }
}
