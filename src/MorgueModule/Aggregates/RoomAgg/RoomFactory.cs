/*
 * Builds a new Room with a new identity and CreatedDate set from local time, leaving IsLocked
 * false.
 */
using System;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.RoomAgg
{
    public static class RoomFactory
    {
        public static Room CreateRoom(Guid funeralHomeId, Guid chartOfAccountId, string description, byte roomType)
        {
            var room = new Room();

            room.GenerateNewIdentity();
            // Unlike the transaction type factory, this factory stores Guid.Empty as given, since
            // this id is not nullable.
            room.FuneralHomeId = funeralHomeId;
            room.ChartOfAccountId = chartOfAccountId;
            room.Description = description;
            room.Type = roomType;
            room.CreatedDate = System.DateTime.Now;
            return room;
        }
    }
}
