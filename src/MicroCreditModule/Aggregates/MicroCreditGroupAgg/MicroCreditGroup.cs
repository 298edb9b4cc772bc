using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupAgg
{
    public class MicroCreditGroup : Entity
    {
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
