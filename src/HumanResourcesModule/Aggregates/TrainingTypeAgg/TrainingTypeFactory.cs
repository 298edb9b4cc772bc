/*
 * Creates a TrainingType with a fresh identity, the given description stored without checks, and a
 * creation time taken from the local clock.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingTypeAgg
{
    public static class TrainingTypeFactory
    {
        public static TrainingType CreateTrainingType(string description)
        {
            var trainingType = new TrainingType();
            trainingType.GenerateNewIdentity();

            trainingType.Description = description;
            trainingType.CreatedDate = DateTime.Now;

            return trainingType;
        }
    }
}
