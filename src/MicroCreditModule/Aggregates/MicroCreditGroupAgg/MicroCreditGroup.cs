using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupAgg
{
    /// <summary>
    /// A micro-credit group, linked by id to a customer and a micro-credit officer, with its
    /// purpose, meetings and membership limits. MicroCreditGroupMember rows belong to it.
    /// </summary>
    public class MicroCreditGroup : Entity
    {
        /// <summary>
        /// Null means no parent. The factory stores it as given, so Guid.Empty is not turned into
        /// null.
        /// </summary>
        public Guid? ParentId { get; set; }
        public Guid CustomerId { get; set; }
        public Guid MicroCreditOfficerId { get; set; }
        public int Type { get; set; }
        public string Purpose { get; set; }
        public string Activities { get; set; }
        public int MeetingFrequency { get; set; }
        public byte MeetingDayOfWeek { get; set; }
        public string MeetingPlace { get; set; }
        public TimeSpan MeetingTime { get; set; }
        public int MinimumMembers { get; set; }
        public int MaximumMembers { get; set; }
        public string Remarks { get; set; }
    }
}
