using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingPeriodAgg
{
    /// <summary>
    /// A training session with its venue, dates, total value and the details of an attached file.
    /// Employees are linked to it through TrainingPeriodEntry.
    /// </summary>
    public class TrainingPeriod : Entity
    {
        /// <summary>
        /// Null means none; the factory stores Guid.Empty as null. The same holds for
        /// TrainingTypeId. Neither key has a navigation.
        /// </summary>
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
        /// <summary>
        /// A raw code with no enum here; the date-range search matches it exactly.
        /// </summary>
        public byte Status { get; set; }
    }
}
