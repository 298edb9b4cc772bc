/*
 * Creates a CompanyWorkingTime with a new identity, the given company, day and duration, and a
 * local creation timestamp.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyWorkingTimeAgg
{
    public static class CompanyWorkingTimeFactory
    {
        public static CompanyWorkingTime CreateCompanyWorkingTime(Guid companyId,
            int workingDayOfWeek,
            TimeDuration timeDuration)
        {
            var item = new CompanyWorkingTime();
            item.GenerateNewIdentity();
            item.CompanyId = companyId;
            // The int is narrowed to a byte without a range check; in an unchecked context 257
            // would wrap to 1.
            item.WorkingDayOfWeek = (byte)workingDayOfWeek;
            item.TimeDuration = timeDuration;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
