/*
 * One point of a score trend, attached to a credit information query by CreditInformationQueryId.
 * Score, month, PPI and PPI rank are all strings, so nothing here orders or compares them
 * numerically.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMetroScoreTrendAgg
{
    public class CreditInformationQueryMetroScoreTrend : Entity
    {
        #region Navigation Properties

        public Guid CreditInformationQueryId { get; set; }
        public virtual CreditInformationQuery CreditInformationQuery { get; private set; }

        #endregion



        public string CreditScore { get; set; }
        public string Month { get; set; }
        public string PPI { get; set; }
        public string PPIRank { get; set; }

        public CreditInformationQueryMetroScoreTrend()
        {
        }
    }
}
