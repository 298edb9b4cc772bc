/*
 * Creates an EventRegister in one call: a new identity, then each argument copied onto the
 * matching property, then CreatedDate set to local time. The entity starts unlocked.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EventRegisterAgg
{
    public static class EventRegisterFactory
    {
        public static EventRegister CreateEventRegister(Guid employeeId, string title, string description, byte type, Duration duration, TimeDuration timeDuration, CustomSchedule customSchedule, ScheduleEnd scheduleEnd, string location, string remarks)
        {
            var eventRegister = new EventRegister();
            eventRegister.GenerateNewIdentity();

            eventRegister.EmployeeId = employeeId;
            eventRegister.Title = title;
            eventRegister.Description = description;
            eventRegister.Type = type;
            // The four schedule value objects are assigned as given, and nothing here checks
            // whether they agree with each other.
            eventRegister.Duration = duration;
            eventRegister.TimeDuration = timeDuration;
            eventRegister.CustomSchedule = customSchedule;
            eventRegister.ScheduleEnd = scheduleEnd;
            eventRegister.Location = location;
            eventRegister.Remarks = remarks;
            eventRegister.CreatedDate = DateTime.Now;

            return eventRegister;
        }
    }
}
