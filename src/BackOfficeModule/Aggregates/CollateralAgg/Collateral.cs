/*
 * Records one collateral item held for a customer. The customer and the collateral type are linked
 * by id, each with a read-only reference. It also stores a description, a decimal value, remarks,
 * a byte RecordStatus and a lock flag.
 */
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CollateralTypeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CollateralAgg
{
    public class Collateral : Entity
    {
        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }

        public Guid CollateralTypeId { get; set; }
        public virtual CollateralType CollateralType { get; private set; }

        public string Description { get; set; }

        public decimal Value { get; set; }

        public string Remarks { get; set; }

        public byte RecordStatus { get; set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Only Lock and UnLock can change IsLocked, because its setter is private. Each one does
        /// nothing when the flag already has the target value.
        /// </summary>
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
    }
}
