/*
 * Entity recording one working day of a company: the day of the week as a byte and a TimeDuration
 * value object for the time span. CompanyId is the settable key, and the Company navigation
 * property has a private setter.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyWorkingTimeAgg
{
    public class CompanyWorkingTime : Entity
    {
        #region Navigation Properties
        public Guid CompanyId { get; set; }
        public virtual Aggregates.CompanyAgg.Company Company { get; private set; }

        #endregion

        public byte WorkingDayOfWeek { get; set; }
        public virtual TimeDuration TimeDuration { get; set; }

        public CompanyWorkingTime()
        { }
    }
}
