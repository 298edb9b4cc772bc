/*
 * Links a customer to a vehicle as crew, with a type code, a serial number and badge details. The
 * Customer and Vehicle navigations have private setters, so the link is made through CustomerId
 * and VehicleId. The lock flag changes only through Lock and UnLock, and each does nothing when
 * the flag is already in that state.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelAgg
{
    public class VehiclePersonnel : Entity
    {
        public int SerialNumber { get; set; }
        public System.Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public System.Guid VehicleId { get; set; }
        public virtual Vehicle Vehicle { get; private set; }

        public System.Byte Type { get; set; }
        public Guid? BadgeImageId { get; set; }
        public string BadgeNumber { get; set; }
        public System.DateTime? BadgeExpiryDate { get; set; }       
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
