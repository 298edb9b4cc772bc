/*
 * Predicates over account lines: a match-all default and a filter that returns every line of one
 * credit information query.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryEntryAgg
{
    public static class CreditInformationQueryEntrySpecifications
    {
        public static Specification<CreditInformationQueryEntry> DefaultSpec()
        {
            Specification<CreditInformationQueryEntry> specification = new TrueSpecification<CreditInformationQueryEntry>();

            return specification;
        }

        /// <summary>
        /// Exact match on CreditInformationQueryId. Combine it with another specification through
        /// &amp; to narrow the result further.
        /// </summary>
        public static Specification<CreditInformationQueryEntry> CreditInformationQueryEntry(Guid creditInformationQueryId)
        {
            Specification<CreditInformationQueryEntry> specification = new DirectSpecification<CreditInformationQueryEntry>(c => c.CreditInformationQueryId == creditInformationQueryId);

            return specification;
        }



    }
}
