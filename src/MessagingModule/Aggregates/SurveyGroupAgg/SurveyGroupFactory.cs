/*
 * Creates a SurveyGroup with a new identity and a local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupAgg
{
    public static class SurveyGroupFactory
    {
        /// <summary>
        /// Target and membership status arrive as bytes, so unlike MessageGroupFactory no narrowing
        /// happens here.
        /// </summary>
        public static SurveyGroup CreateSurveyGroup(string description, byte target, byte membershipStatus)
        {
            var surveyGroup = new SurveyGroup();

            surveyGroup.GenerateNewIdentity();

            surveyGroup.Description = description;
            surveyGroup.Target = target;
            surveyGroup.MembershipStatus = membershipStatus;
            surveyGroup.CreatedDate = DateTime.Now;

            return surveyGroup;
        }
    }
}
