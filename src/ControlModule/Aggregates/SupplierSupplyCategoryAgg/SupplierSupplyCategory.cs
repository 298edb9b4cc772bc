/*
 * Links a supplier to a supply category through their two keys, with a factory that gives each
 * link a new identity and creation time.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplyCategoryAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplierSupplyCategoryAgg
{
    public class SupplierSupplyCategory : Entity
    {
        public Guid SupplierId { get; set; }
        public virtual Supplier Supplier { get; private set; }

        public Guid SupplyCategoryId { get; set; }
        public virtual SupplyCategory SupplyCategory { get; private set; }
    }

    public static class SupplierSupplyCategoryFactory
    {
        /// <summary>
        /// Neither id is checked and no existing link is looked up. Calling it twice with the same
        /// pair yields two entities with different identities.
        /// </summary>
        public static SupplierSupplyCategory CreateSupplierSupplyCategory(Guid supplierId, Guid supplyCategoryId)
        {
            var instance = new SupplierSupplyCategory();

            instance.GenerateNewIdentity();
            instance.SupplierId = supplierId;
            instance.SupplyCategoryId = supplyCategoryId;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
