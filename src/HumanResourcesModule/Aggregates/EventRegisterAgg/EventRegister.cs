/*
 * Records one event for one employee, with title, description, a byte type code, schedule value
 * objects, location and remarks, plus a lock flag toggled by Lock and UnLock.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EventRegisterAgg
{
    public class EventRegister : Entity
    {
        public Guid EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
        public virtual Duration Duration { get; set; }
        public virtual TimeDuration TimeDuration { get; set; }
        public virtual CustomSchedule CustomSchedule { get; set; }
        public virtual ScheduleEnd ScheduleEnd { get; set; }
        public string Location { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Unlike the lock flag on the other entities here, this setter is public, so callers can
        /// change IsLocked without going through Lock or UnLock.
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>
        /// Lock and UnLock each change the flag only when it differs from the target state, so
        /// calling either twice has no further effect.
        /// </summary>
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
    }
}
