/*
 * Builds a new MicroCreditGroup from caller-supplied values, giving it a fresh identity and
 * stamping its creation time. Meeting and membership settings are copied as given, with no checks
 * on their range or on minimum against maximum members.
 */
using System;

namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupAgg
{
    /// <summary>
    /// MicroCreditGroup Factory
    /// </summary>
    public static class MicroCreditGroupFactory
    {
        /// <summary>
        /// Create a new MicroCreditGroup.
        /// </summary>
        /// <returns></returns>
        public static MicroCreditGroup CreateMicroCreditGroup(
            Guid? parentId,
            Guid customerId,
            Guid microCreditOfficerId,
            int type,
            string purpose,
            string activities,
            int meetingFrequency,
            int meetingDayOfWeek,
            string meetingPlace,
            TimeSpan meetingTime,
            int minimumMembers,
            int maximumMembers,
            string remarks
            )
        {
            MicroCreditGroup microCreditGroup = new MicroCreditGroup();
            // The identity is generated before any field is set, so the returned group always
            // carries its own id, and each call yields a distinct entity.
            microCreditGroup.GenerateNewIdentity();
            microCreditGroup.ParentId = parentId;
            microCreditGroup.CustomerId = customerId;
            microCreditGroup.MicroCreditOfficerId = microCreditOfficerId;
            microCreditGroup.Type = type;
            microCreditGroup.Purpose = purpose;
            microCreditGroup.Activities = activities;
            microCreditGroup.MeetingFrequency = meetingFrequency;
            // The narrowing cast keeps only the low byte in the default unchecked context, so a
            // day value of 256 would be stored as 0.
            microCreditGroup.MeetingDayOfWeek = (byte)meetingDayOfWeek;
            microCreditGroup.MeetingPlace = meetingPlace;
            microCreditGroup.MeetingTime = meetingTime;
            microCreditGroup.MinimumMembers = minimumMembers;
            microCreditGroup.MaximumMembers = maximumMembers;
            microCreditGroup.Remarks = remarks;
            // Local clock time, not UTC, is recorded.
            microCreditGroup.CreatedDate = DateTime.Now;

            return microCreditGroup;
        }
    }
}
