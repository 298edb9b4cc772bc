/*
 * Entity for a survey group with a description and byte Target and MembershipStatus codes.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupAgg
{
    public class SurveyGroup : Entity
    {
        public string Description { get; set; }

        public byte Target { get; set; }

        public byte MembershipStatus { get; set; }
    }
}
