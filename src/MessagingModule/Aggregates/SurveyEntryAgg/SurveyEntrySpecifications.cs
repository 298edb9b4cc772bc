/*
 * Builds specifications that list the entries of one survey, always leaving out locked entries.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyEntryAgg
{
    public static class SurveyEntrySpecifications
    {
        public static Specification<SurveyEntry> SurveyId(Guid surveyId)
        {
            return new DirectSpecification<SurveyEntry>(x => x.SurveyId == surveyId && !x.IsLocked);
        }

        public static Specification<SurveyEntry> FullText(Guid surveyId, string text)
        {
            // Starts from the same survey-and-unlocked test as SurveyId; blank text returns
            // exactly that, and any other text adds a Description.Contains test.
            Specification<SurveyEntry> spec = new DirectSpecification<SurveyEntry>(x => x.SurveyId == surveyId && !x.IsLocked);
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<SurveyEntry> subSpec =
                    new DirectSpecification<SurveyEntry>(c => c.Description.Contains(text));
                spec &= subSpec;
            }

            return spec;
        }
    }
}
