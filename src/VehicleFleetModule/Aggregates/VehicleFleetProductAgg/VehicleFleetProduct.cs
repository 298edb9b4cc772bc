/*
 * Describes a fleet product that may point at a savings product, an investment product or neither.
 * It carries a type code, description, minimum contribution, priority and statutory flag. Its lock
 * state changes only through Lock and UnLock.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.InvestmentProductAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleFleetProductAgg
{
    public class VehicleFleetProduct : Entity
    {
        public Guid? SavingsProductId { get; set; }
        /// <summary>
        /// The navigation has a private setter, so the link to a savings product is made by setting
        /// SavingsProductId; the investment pair below works the same way.
        /// </summary>
        public virtual SavingsProduct SavingsProduct { get; private set; }

        public Guid? InvestmentProductId { get; set; }
        public virtual InvestmentProduct InvestmentProduct { get; private set; }
        public byte ProductType { get; set; }
        public string Description { get; set; }
        public decimal MinimumContribution { get; set; }

        public short Priority { get; set; }
        public bool IsStatutory { get; set; }


        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked) { IsLocked = true; }
        }

        public void UnLock()
        {
            if (IsLocked) { IsLocked = false; }
        }
    }
}
