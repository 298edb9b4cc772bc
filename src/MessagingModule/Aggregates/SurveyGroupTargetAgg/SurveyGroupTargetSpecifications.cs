/*
 * Builds specifications for survey group targets: either all of them, or those belonging to one
 * survey group.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupTargetAgg
{
    public static class SurveyGroupTargetSpecifications
    {
        public static Specification<SurveyGroupTarget> DefaultSpec()
        {
            return new TrueSpecification<SurveyGroupTarget>();
        }
        /// <summary>
        /// Exact match on SurveyGroupId; an id with no stored targets yields an empty result.
        /// </summary>
        public static ISpecification<SurveyGroupTarget> SurveyGroupTargetWithSurveyGroupId(Guid surveyGroupId)
        {
            return new DirectSpecification<SurveyGroupTarget>(x => x.SurveyGroupId == surveyGroupId);
        }
    }
}
