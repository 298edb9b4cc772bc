/*
 * Supplies two filters for stakeholder records: one that matches every record and one that keeps
 * only the stakeholders of a single credit information query.
 */
using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryStakeholderAgg
{
    public static class CreditInformationQueryStakeholderSpecifications
    {
        public static Specification<CreditInformationQueryStakeholder> DefaultSpec()
        {
            return new TrueSpecification<CreditInformationQueryStakeholder>();
        }

        /// <summary>
        /// Exact id comparison, so every stakeholder attached to that one query matches, in no
        /// order set here.
        /// </summary>
        public static Specification<CreditInformationQueryStakeholder> CreditInformationQueryStakeholder(
            Guid creditInformationQueryId)
        {
            return new DirectSpecification<CreditInformationQueryStakeholder>(x =>
                x.CreditInformationQueryId == creditInformationQueryId);
        }
    }
}
