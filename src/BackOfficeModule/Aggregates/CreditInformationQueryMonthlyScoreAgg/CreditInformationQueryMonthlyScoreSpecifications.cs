/*
 * Predicates over monthly score rows: a match-all default and a per-query filter.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMonthlyScoreAgg
{
    public static class CreditInformationQueryMonthlyScoreSpecifications
    {
        public static Specification<CreditInformationQueryMonthlyScore> DefaultSpec()
        {
            Specification<CreditInformationQueryMonthlyScore> specification = new TrueSpecification<CreditInformationQueryMonthlyScore>();

            return specification;
        }

        /// <summary>
        /// Exact match on CreditInformationQueryId that returns every row for that query. Rows
        /// sharing the same month are all returned, not merged.
        /// </summary>
        public static Specification<CreditInformationQueryMonthlyScore> CreditInformationQueryMonthlyScore(Guid creditInformationQueryId)
        {
            Specification<CreditInformationQueryMonthlyScore> specification = new DirectSpecification<CreditInformationQueryMonthlyScore>(c => c.CreditInformationQueryId == creditInformationQueryId);

            return specification;
        }
    }
}
