/*
 * Creates a ConsumerScoreQuery that holds only the request inputs and a new identity, with
 * CreatedDate set to local now. Status stays 0 and every result field keeps its default.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.ConsumerScoreQueryAgg
{
    public static class ConsumerScoreQueryFactory
    {
        public static ConsumerScoreQuery CreateConsumerScoreQuery(byte reportType, byte identityType, string identityNumber, bool mobileScore)
        {
            var instance = new ConsumerScoreQuery();

            instance.GenerateNewIdentity();

            instance.ReportType = reportType;
            instance.IdentityType = identityType;
            instance.IdentityNumber = identityNumber;
            instance.MobileScore = mobileScore;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
