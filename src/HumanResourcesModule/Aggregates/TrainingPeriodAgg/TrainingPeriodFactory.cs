/*
 * Builds a TrainingPeriod with a new identity and the given facilitator and type ids, descriptive
 * fields, duration, total value, document number, file metadata, remarks and status. It stamps the
 * creation time from the local clock.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingPeriodAgg
{
    public static class TrainingPeriodFactory
    {
        public static TrainingPeriod CreateTrainingPeriod(Guid? trainingFacilitatorId, Guid? trainingTypeId, string description, string venue,Duration duration, decimal totalValue,string documentNumber, string fileName, string title, string fileDescription, string mimeType, string remarks, byte status)
        {
            var trainingPeriod=  new TrainingPeriod();
            trainingPeriod.GenerateNewIdentity();

            // Null and Guid.Empty are both stored as null, and any other Guid is kept. Passing
            // Guid.Empty therefore leaves the period with no facilitator or training type.
            trainingPeriod.TrainingFacilitatorId = trainingFacilitatorId == null || trainingFacilitatorId == Guid.Empty ? null : trainingFacilitatorId;
            trainingPeriod.TrainingTypeId = trainingTypeId == null || trainingTypeId == Guid.Empty ? null : trainingTypeId;
            trainingPeriod.Description = description;
            trainingPeriod.Venue = venue;
            trainingPeriod.Duration = duration;
            trainingPeriod.TotalValue = totalValue;
            trainingPeriod.DocumentNumber = documentNumber;
            

            trainingPeriod.FileName = fileName;
            // The title parameter fills FileTitle, and the other file arguments go to fields with
            // matching names.
            trainingPeriod.FileTitle = title;
            trainingPeriod.FileDescription = fileDescription;
            trainingPeriod.FileMIMEType = mimeType;
            trainingPeriod.Remarks = remarks;

            trainingPeriod.Status = status;

            trainingPeriod.CreatedDate = DateTime.Now;

            return trainingPeriod;
        }
    }
}
