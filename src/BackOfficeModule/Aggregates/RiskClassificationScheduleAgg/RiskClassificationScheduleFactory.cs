/*
 * Creates a RiskClassificationSchedule with a new identity for the given mode, days-past-due
 * range, classification and provisioning, stamped with the local time.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationScheduleAgg
{
    public static class RiskClassificationScheduleFactory
    {
        public static RiskClassificationSchedule CreateRiskClassificationSchedule(
            Guid riskClassificationModeId,  NumericRange daysPastDue, int classification,
            double provisioning)
        {
            var schedule = new RiskClassificationSchedule();

            schedule.GenerateNewIdentity();

            schedule.RiskClassificationModeId = riskClassificationModeId;

            schedule.DaysPastDue = daysPastDue;

            // The int classification is narrowed to byte; outside 0 to 255 the result depends on
            // the checked-context setting, and when unchecked it wraps, so 256 becomes 0.
            schedule.Classification = (byte)classification;

            schedule.Provisioning = provisioning;


            schedule.CreatedDate = DateTime.Now;

            return schedule;
        }
    }
}
