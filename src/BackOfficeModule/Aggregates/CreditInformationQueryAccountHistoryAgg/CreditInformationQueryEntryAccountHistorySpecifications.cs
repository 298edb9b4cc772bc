/*
 * Predicates over account-history rows: a match-all default and a filter that selects every row of
 * one CreditInformationQueryEntry.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAccountHistoryAgg
{
    public static class CreditInformationQueryEntryAccountHistorySpecifications
    {
        public static Specification<CreditInformationQueryEntryAccountHistory> DefaultSpec()
        {
            Specification<CreditInformationQueryEntryAccountHistory> specification = new TrueSpecification<CreditInformationQueryEntryAccountHistory>();

            return specification;
        }

        /// <summary>
        /// Exact match on CreditInformationQueryEntryId. Passing Guid.Empty matches only rows
        /// stored with an empty id.
        /// </summary>
        public static Specification<CreditInformationQueryEntryAccountHistory> CreditInformationQueryEntryAccountHistory(Guid creditInformationQueryEntryId)
        {
            Specification<CreditInformationQueryEntryAccountHistory> specification = new DirectSpecification<CreditInformationQueryEntryAccountHistory>(c => c.CreditInformationQueryEntryId == creditInformationQueryEntryId);

            return specification;
        }
    }
}
