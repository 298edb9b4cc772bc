/*
 * Predicates over score-trend points: a match-all default and a filter by parent query id.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMetroScoreTrendAgg
{
    public static class CreditInformationQueryMetroScoreTrendSpecifications
    {
        public static Specification<CreditInformationQueryMetroScoreTrend> DefaultSpec()
        {
            Specification<CreditInformationQueryMetroScoreTrend> specification = new TrueSpecification<CreditInformationQueryMetroScoreTrend>();

            return specification;
        }

        /// <summary>
        /// Returns all trend points of one query with no ordering applied. Because Month is a
        /// string, sorting by it is lexical, not chronological.
        /// </summary>
        public static Specification<CreditInformationQueryMetroScoreTrend> CreditInformationQueryMetroScoreTrend(Guid creditInformationQueryId)
        {
            Specification<CreditInformationQueryMetroScoreTrend> specification = new DirectSpecification<CreditInformationQueryMetroScoreTrend>(c => c.CreditInformationQueryId == creditInformationQueryId);

            return specification;
        }


    }
}
