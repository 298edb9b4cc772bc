/*
 * Builds a LeaveType with a new identity, the given fields and the local creation time.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.LeaveTypeAgg
{
    public class LeaveTypeFactory
    {
        public static LeaveType CreateLeaveType(string description, int daysCategory, double maximumDays, bool isDeductible)
        {
            var leaveType = new LeaveType();
            leaveType.GenerateNewIdentity();

            leaveType.Description = description;
            // The days category is narrowed from int to byte, so it is kept unchanged only when it
            // lies in 0–255.
            leaveType.DaysCategory = (byte)daysCategory;
            leaveType.MaximumDays = maximumDays;
            leaveType.IsDeductible = isDeductible;
            leaveType.CreatedDate = DateTime.Now;

            return leaveType;
        }
    }
}
