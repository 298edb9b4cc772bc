/*
 * Describes a room at a funeral home, linked to a chart of account and carrying a byte Type that
 * RoomSpecifications.RoomType filters on.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.FuneralHomeAgg;
using System;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.RoomAgg
{
    public class Room : Seedwork.Entity
    {
        public Guid FuneralHomeId { get; set; }
        public virtual FuneralHome FuneralHome { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string Description { get; set; }
        /// <summary>
        /// The setter is private, so outside code changes this flag only through Lock or UnLock,
        /// and a new Room starts unlocked.
        /// </summary>
        public bool IsLocked { get; private set; }
        public byte Type { get; set; }
        public void Lock()
        {
            if (IsLocked == false) IsLocked = true;
        }
        public void UnLock()
        {
            if (IsLocked == true) IsLocked = false;
        }
        public Room() { }

    }
}
