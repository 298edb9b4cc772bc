/*
 * Predicates over guarantor rows: a match-all default and a filter by parent query id.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryGuarantorAgg
{
    public static class CreditInformationQueryGuarantorSpecifications
    {
        public static Specification<CreditInformationQueryGuarantor> DefaultSpec()
        {
            Specification<CreditInformationQueryGuarantor> specification = new TrueSpecification<CreditInformationQueryGuarantor>();

            return specification;
        }

        /// <summary>
        /// Matches every guarantor stored under the given CreditInformationQueryId, so a query with
        /// several guarantors returns all of them.
        /// </summary>
        public static Specification<CreditInformationQueryGuarantor> CreditInformationQueryGuarantor(Guid creditInformationQueryId)
        {
            Specification<CreditInformationQueryGuarantor> specification = new DirectSpecification<CreditInformationQueryGuarantor>(c => c.CreditInformationQueryId == creditInformationQueryId);

            return specification;
        }
    }
}
