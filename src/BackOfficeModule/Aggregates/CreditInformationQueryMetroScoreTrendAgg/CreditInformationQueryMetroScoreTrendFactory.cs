/*
 * Creates a trend point under the given query id, with a new identity and CreatedDate set to local
 * now.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMetroScoreTrendAgg
{
    public static class CreditInformationQueryMetroScoreTrendFactory
    {
        public static CreditInformationQueryMetroScoreTrend CreateCreditInformationQueryMetroScoreTrend(Guid creditInformationQueryId, string creditScore, string month, string ppi, string ppiRank)
        {
            var instance = new CreditInformationQueryMetroScoreTrend();

            instance.GenerateNewIdentity();

            // The four values are copied without parsing; ppi and ppiRank go into PPI and PPIRank.
            instance.CreditInformationQueryId = creditInformationQueryId;
            instance.CreditScore = creditScore;
            instance.Month = month;
            instance.PPI = ppi;
            instance.PPIRank = ppiRank;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
