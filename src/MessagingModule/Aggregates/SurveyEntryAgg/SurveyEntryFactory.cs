/*
 * Creates a SurveyEntry for the given survey with a new identity, the given lock state and a
 * local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyEntryAgg
{
    public static class SurveyEntryFactory
    {
        public static SurveyEntry CreateSurveyEntry(Guid surveyId, string description, bool isLocked)
        {
            var surveyEntry = new SurveyEntry();

            surveyEntry.GenerateNewIdentity();

            // surveyId is stored as given; nothing here checks that the survey exists.
            surveyEntry.SurveyId = surveyId;
            surveyEntry.Description = description;
            surveyEntry.IsLocked = isLocked;
            surveyEntry.CreatedDate = DateTime.Now;

            return surveyEntry;
        }
    }
}
