/*
 * Represents an employer record that can sit in a tree: ParentId and Parent link to an optional
 * parent, Children holds direct descendants, and Depth is a plain stored value that nothing here
 * computes. IsLocked can change only through Lock and UnLock, and each of them does nothing when
 * the flag already has the target value.
 */
using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg
{
    public class Employer : Entity
    {
        private HashSet<Employer> _children;

        public Guid? ParentId { get; set; }
        public virtual Employer Parent { get; private set; }
        public string Description { get; set; }
        public virtual Address Address { get; set; }
        public string CompanyCode { get; set; }
        public Int32 Depth { get; set; }
        public byte Type { get; set; }
        public DateTime? LoanClassificationDate { get; set; }
        public int LoanInterestArrearsGracePeriod { get; set; }
        public int MaximumGuarantees { get; set; }
        public bool ThrottleScoring { get; set; }
        public bool EnforceLoanClassificationDate { get; set; }
        public bool EnforceMaximumGuarantees { get; set; }
        public bool ThrottleInternalLoaning { get; set; }
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked)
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

        /// <summary>
        /// Created lazily so callers never get null; the private setter copies the given items into
        /// a fresh HashSet instead of keeping the caller's collection.
        /// </summary>
        public virtual ICollection<Employer> Children
        {
            get
            {
                if (_children == null)
                {
                    _children = new HashSet<Employer>();
                }
                return _children;
            }
            private set
            {
                _children = new HashSet<Employer>(value);
            }
        }
    }
}
