/*
 * Builds a TrainingFacilitator with a fresh identity, the given description and address, and a
 * creation time from the local clock. Both arguments are stored without checks.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingFacilitatorAgg
{
    public static class TrainingFacilitatorFactory
    {
        public static TrainingFacilitator CreateTrainingFacilitator(string description, Address address)
        {
            var trainingFacilitator = new TrainingFacilitator();
            trainingFacilitator.GenerateNewIdentity();

            trainingFacilitator.Description = description;
            trainingFacilitator.Address = address;

            trainingFacilitator.CreatedDate = DateTime.Now;

            return trainingFacilitator;
        }
    }
}
