/*
 * Creates a TrainingPeriodEntry with a new identity, the employee and training period ids, the
 * attended flag and the local creation time. The ids are stored as given, so Guid.Empty is
 * accepted.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingPeriodEntryAgg
{
    public static class TrainingPeriodEntryFactory
    {
        public static TrainingPeriodEntry CreateTrainingPeriodEntry(Guid employeeId, Guid trainingPeriodId,bool attended)
        {
            var trainingPeriodEntry = new TrainingPeriodEntry();

            trainingPeriodEntry.GenerateNewIdentity();

            trainingPeriodEntry.EmployeeId = employeeId;
            trainingPeriodEntry.TrainingPeriodId = trainingPeriodId;
            trainingPeriodEntry.Attended = attended;

            trainingPeriodEntry.CreatedDate = DateTime.Now;

            return trainingPeriodEntry;
        }
    }
}
