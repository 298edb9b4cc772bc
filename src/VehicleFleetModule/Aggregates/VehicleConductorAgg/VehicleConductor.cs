/*
 * Holds a conductor's record: a serial number, Individual and Address value objects, and four
 * optional image ids for the passport, the signature and both identity card sides, each null when
 * absent.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleConductorAgg
{
    public class VehicleConductor : Entity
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
