using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingPeriodAgg
{
    public class TrainingPeriod : Entity
    {
        public Guid? TrainingFacilitatorId { get; set; }
        public Guid? TrainingTypeId { get; set; }
        public string Description { get; set; }
        public string Venue { get; set; }
        public virtual Duration Duration { get; set; }
        public decimal TotalValue { get; set; }
        public string DocumentNumber { get; set; }
        public string FileName { get; set; }
        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FileMIMEType { get; set; }
        public string Remarks { get; set; }
        public byte Status { get; set; }
    }
}
