using System;
using System.Diagnostics.CodeAnalysis;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierTypeAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg
{
    /// <summary>
    /// 	Class that represents the Supplier Aggregate Root
    ///  </summary>
    public class Supplier : Entity
    {

        /// <summary>
        /// Null or empty means the supplier has no type; the factory stores Guid.Empty as null.
        /// </summary>
        public Nullable<Guid> SupplierTypeId { get; set; }
        public virtual SupplierType SupplierType { get; private set; } 

        public string Description { get; set;}

        public virtual Address Address { get; set;} 

        public int CreditPeriod { get; set;}

        public string Remarks { get; set;}

        /// <summary>
        /// Private setter, so outside mapping only Lock and UnLock change this flag.
        /// </summary>
        public bool IsLocked { get; private set; } 
 
        #region Methods
        /// <summary>
        /// Call this method to lock this record.
        /// </summary>
        public void Lock()
        {
            // Calling this again on a locked record leaves it locked.
            if (!IsLocked) { IsLocked = true; }
        }
            
        /// <summary>
        /// Call this method to unlock this record.
        /// </summary>
        public void UnLock()
        {
            // Calling this again on an unlocked record leaves it unlocked.
            if (IsLocked) { IsLocked = false; }
        }
        #endregion
    }
}
