/*
 * Creates a Survey with a new identity, copying the fields as given and setting CreatedDate to
 * local time.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyAgg
{
    public static class SurveyFactory
    {
        public static Survey CreateSurvey(string description, string entryQuestion, string entryAnswer,
            string closingRemark, DateTime endDate)
        {
            var survey = new Survey();

            survey.GenerateNewIdentity();

            survey.Description = description;
            survey.EntryQuestion = entryQuestion;
            survey.EntryAnswer = entryAnswer;
            survey.ClosingRemark = closingRemark;
            // EndDate is stored without checking it against CreatedDate, so an end date in the
            // past is accepted.
            survey.EndDate = endDate;
            survey.CreatedDate = DateTime.Now;

            return survey;
        }
    }
}
