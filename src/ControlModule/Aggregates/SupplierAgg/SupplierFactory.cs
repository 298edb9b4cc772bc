/*
 * Builds a new Supplier with a fresh identity and a local-time CreatedDate, copying description,
 * address, credit period and remarks onto it.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierTypeAgg;
using Domain.MainBoundedContext.ValueObjects;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg
{
    /// <summary>
    ///  Factory that creates a Supplier instance
    /// </summary>
    public static class SupplierFactory
    {
        public static Supplier CreateSupplier(Guid? supplierTypeId,
            string description,
            Address address,int creditPeriod,
            string remarks
        )
        {
            // Guid.Empty is stored as null, the same as a missing type, so an empty id never
            // becomes a supplier type reference.
            var instance = new Supplier {SupplierTypeId =  (supplierTypeId == null || supplierTypeId == Guid.Empty) ? null : supplierTypeId};
            instance.GenerateNewIdentity();
            instance.Description =  description;
            instance.Address =  address;
            instance.CreditPeriod =  creditPeriod;
            instance.Remarks =  remarks;
            instance.CreatedDate =  System.DateTime.Now;
							
            return instance;
        }
    }
}
