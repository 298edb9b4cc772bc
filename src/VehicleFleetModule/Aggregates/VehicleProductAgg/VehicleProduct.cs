/*
 * Links a vehicle to a fleet product and a customer account, with a contribution amount and
 * remarks. The three ids carry the links, since each navigation has a private setter.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleFleetProductAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleProductAgg
{
    public class VehicleProduct : Entity
    {
        public System.Guid VehicleId { get; set; }
        public virtual Vehicle Vehicle { get; private set; }
        public System.Guid VehicleFleetProductId { get; set; }
        public virtual VehicleFleetProduct VehicleFleetProduct { get; private set; }
        public System.Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public decimal Contribution { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Unlike the other lockable entities here, this lock flag has a public setter and no Lock
        /// or UnLock methods.
        /// </summary>
        public bool IsLocked { get; set; }
    }
}
