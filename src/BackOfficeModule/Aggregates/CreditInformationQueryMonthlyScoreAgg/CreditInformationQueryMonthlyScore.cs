/*
 * Holds one credit score and a month label for a credit information query, tied to that query by
 * CreditInformationQueryId and a lazily loadable navigation property.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMonthlyScoreAgg
{
    public class CreditInformationQueryMonthlyScore : Entity
    {
        public Guid CreditInformationQueryId { get; set; }

        public virtual CreditInformationQuery CreditInformationQuery { get; private set; }

        public decimal CreditScore { get; set; }

        public string Month { get; set; }
    }
}
