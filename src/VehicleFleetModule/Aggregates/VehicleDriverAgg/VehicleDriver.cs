/*
 * Holds a driver's record with the same shape as a conductor: a serial number, Individual and
 * Address value objects, and four nullable image ids that stay null while no image is attached.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleDriverAgg
{
    public class VehicleDriver : Entity
    {
        public int SerialNumber { get; set; }
        public virtual Individual Individual { get; set; }
        public virtual Address Address { get; set; }
        public Guid? PassportImageId { get; set; }
        public Guid? SignatureImageId { get; set; }
        public Guid? IdentityCardFrontSideImageId { get; set; }
        public Guid? IdentityCardBackSideImageId { get; set; }
    }
}
