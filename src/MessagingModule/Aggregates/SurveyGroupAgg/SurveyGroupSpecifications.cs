/*
 * Builds specifications for querying survey groups: either all of them, or those whose Description
 * contains given text.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupAgg
{
    public static class SurveyGroupSpecifications
    {
        public static Specification<SurveyGroup> DefaultSpec()
        {
            return new TrueSpecification<SurveyGroup>();
        }

        public static Specification<SurveyGroup> FullText(string text)
        {
            Specification<SurveyGroup> spec = DefaultSpec();
            // Blank text keeps the always-true default and matches every group; if the spec is
            // evaluated in memory, a group with a null Description makes Contains throw.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<SurveyGroup> subSpec =
                    new DirectSpecification<SurveyGroup>(c => c.Description.Contains(text));
                spec &= subSpec;
            }

            return spec;
        }
    }
}
