/*
 * Creates a monthly score row with a new identity, the parent query id, a decimal score and a
 * month string, and stamps CreatedDate with local time. No argument is validated.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryMonthlyScoreAgg
{
    public static class CreditInformationQueryMonthlyScoreFactory
    {
        public static CreditInformationQueryMonthlyScore CreateCreditInformationQueryMonthlyScore(Guid creditInformationQueryId, decimal creditScore, string month)
        {
            var instance = new CreditInformationQueryMonthlyScore();

            instance.GenerateNewIdentity();

            instance.CreditInformationQueryId = creditInformationQueryId;
            instance.CreditScore = creditScore;
            instance.Month = month;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
