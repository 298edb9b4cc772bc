/*
 * Creates a SurveyGroupTarget for the given group with a new identity and a local-time
 * CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupTargetAgg
{
    public static class SurveyGroupTargetFactory
    {
        public static SurveyGroupTarget CreateSurveyGroupTarget(Guid surveyGroupId, string targetIdentifier)
        {
            var surveyGroupTarget = new SurveyGroupTarget();

            surveyGroupTarget.GenerateNewIdentity();

            // Several targets may share one surveyGroupId, and nothing here prevents duplicate
            // identifiers.
            surveyGroupTarget.SurveyGroupId = surveyGroupId;
            surveyGroupTarget.TargetIdentifier = targetIdentifier;
            surveyGroupTarget.CreatedDate = DateTime.Now;

            return surveyGroupTarget;
        }
    }
}
