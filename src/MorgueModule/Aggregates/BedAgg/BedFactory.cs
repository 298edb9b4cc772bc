/*
 * Creates a bed for a room with a description, gives it a new identity and sets CreatedDate to
 * local DateTime.Now. IsLocked and IsOccupied keep their default of false.
 */
using System;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.BedAgg
{
    public static class BedFactory
    {
        public static Bed CreateBed(Guid roomId, string description)
        {
            var bed = new Bed()
            {
                RoomId = roomId,
                Description = description
            };
            bed.GenerateNewIdentity();
            bed.CreatedDate = System.DateTime.Now;
            return bed;
        }
    }
}
