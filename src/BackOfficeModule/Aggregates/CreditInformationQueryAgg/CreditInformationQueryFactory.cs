/*
 * Creates a CreditInformationQuery from its request inputs, with a new identity and a local-time
 * CreatedDate. Status, ApplicationRefNo, IsGuarantor and every report field keep their defaults of
 * 0, null or false.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg
{
    public static class CreditInformationQueryFactory
    {
        public static CreditInformationQuery CreateCreditInformationQuery(byte reportType, byte reportReason, byte identityType, string identityNumber, decimal loanAmount)
        {
            var instance = new CreditInformationQuery();

            instance.GenerateNewIdentity();
            
            instance.ReportType = reportType;
            instance.ReportReason = reportReason;
            instance.IdentityType = identityType;
            instance.IdentityNumber = identityNumber;
            instance.LoanAmount = loanAmount;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
