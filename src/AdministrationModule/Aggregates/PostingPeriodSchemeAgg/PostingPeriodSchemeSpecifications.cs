/*
 * Supplies a match-all default and a filter that selects schemes by parent posting period. The
 * filter starts from a true spec and narrows it only for a non-empty id.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodSchemeAgg
{
    public static class PostingPeriodSchemeSpecifications
    {
        public static Specification<PostingPeriodScheme> DefaultSpec()
        {
            return new TrueSpecification<PostingPeriodScheme>();
        }

        public static ISpecification<PostingPeriodScheme> PostingPeriodSchemeWithPostingPeriodId(Guid postingPeriodId)
        {
            Specification<PostingPeriodScheme> spec = new TrueSpecification<PostingPeriodScheme>();

            // When the id equals Guid.Empty, no condition is added and the true spec matches
            // schemes of every posting period.
            if (postingPeriodId != Guid.Empty)
            {
                spec &= new DirectSpecification<PostingPeriodScheme>(x => x.PostingPeriodId == postingPeriodId);
            }

            return spec;
        }
    }
}
