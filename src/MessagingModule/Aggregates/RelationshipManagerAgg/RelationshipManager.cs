/*
 * Entity linking a relationship manager record to an optional employee or supplier through
 * nullable ids and navigation properties, with a Type byte, remarks and a lock flag. IsLocked
 * changes only through Lock and UnLock, and calling either one twice has no further effect.
 */
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.RelationshipManagerAgg
{
    public class RelationshipManager : Entity
    {
        #region Public Properties

        public Guid? EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }

        public Guid? SupplierId { get; set; }
        public virtual Supplier Supplier { get; private set; }

        public byte Type { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Private setter: callers change this only through Lock and UnLock.
        /// </summary>
        public bool IsLocked { get; private set; }

        #endregion

        #region Public Methods

        public void Lock()
        {
            if (!IsLocked)
                IsLocked = true;
        }

        public void UnLock()
        {
            if (IsLocked)
                IsLocked = false;
        }

        #endregion
    }
}
