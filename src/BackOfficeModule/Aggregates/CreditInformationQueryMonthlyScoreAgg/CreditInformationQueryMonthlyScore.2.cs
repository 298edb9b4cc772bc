/*
 * Monthly credit score row linked to a credit information query by CreditInformationQueryId.
 * Unlike the trend entity, the score here is a decimal, while Month stays a string.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMonthlyScoreAgg
{
    public class CreditInformationQueryMonthlyScore : Entity
    {
        #region Navigation Properties

        public Guid CreditInformationQueryId { get; set; }
        public virtual CreditInformationQueryAgg.CreditInformationQuery CreditInformationQuery { get; private set; }

        #endregion

        public decimal CreditScore { get; set; }
        public string Month { get; set; }

    }
}
