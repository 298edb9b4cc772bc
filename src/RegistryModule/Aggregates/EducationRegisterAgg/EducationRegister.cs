using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EducationVenueAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationRegisterAgg
{
    /// <summary>
    /// An education session held at a venue within a posting period over a Duration. Attendance is
    /// recorded through EducationAttendee, and it counts as active until Duration.EndDate passes.
    /// </summary>
    public class EducationRegister : Entity
    {
        public Guid PostingPeriodId { get; set; }
        public virtual PostingPeriod PostingPeriod { get; private set; }
        public Guid EducationVenueId { get; set; }
        public virtual EducationVenue EducationVenue { get; private set; }
        public string Description { get; set; }
        public virtual Duration Duration { get; set; }
        public string Remarks { get; set; }
        public bool EnforceAuthorizationToken { get; set; }
    }
}
