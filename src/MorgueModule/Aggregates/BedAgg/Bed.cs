/*
 * Models a morgue bed that belongs to one room, with a description and two independent flags,
 * IsLocked and IsOccupied. Both setters are private, so outside code changes them only through the
 * paired methods. Each method does nothing when its flag already has the target value, and nothing
 * in this class stops a locked bed from being occupied.
 */
using System;

using Domain.MainBoundedContext.MorgueModule.Aggregates.RoomAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.BedAgg
{
    public class Bed : Entity
    {
        #region Foreign keys

        #region 1:M
        //1:FK-Room-Morgue_Bed
        public Guid RoomId { get; set; }

        public virtual Room Room { get; private set; }
        #endregion
        #endregion

        #region Properties

        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        public bool IsOccupied { get; private set; }
        #endregion

        #region Methods

        public void Lock()
        {
            if (IsLocked == false)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked == true)
            {
                IsLocked = false;
            }
        }

        public void Occupy()
        {
            if (IsOccupied == false)
            {
                IsOccupied = true;
            }
        }

        public void Vacate()
        {
            if (IsOccupied == true)
            {
                IsOccupied = false;
            }
        }
        #endregion
    }
}
