/*
 * Creates a credit report request with a new identity, the five request inputs as given, and
 * CreatedDate from the local clock. Status starts at 0, HasError at false, and the result and file
 * strings at null.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReportQueryAgg
{
    public static class CreditReportQueryFactory
    {
        public static CreditReportQuery CreateCreditReportQuery(byte reportType, byte reportReason, byte identityType, string identityNumber, decimal loanAmount)
        {
            var creditReportQuery = new CreditReportQuery();

            creditReportQuery.GenerateNewIdentity();

            creditReportQuery.ReportType = reportType;

            creditReportQuery.ReportReason = reportReason;

            creditReportQuery.IdentityType = identityType;

            creditReportQuery.IdentityNumber = identityNumber;

            // The loan amount is stored without checks, so zero or negative values are kept.
            creditReportQuery.LoanAmount = loanAmount;

            creditReportQuery.CreatedDate = DateTime.Now;

            return creditReportQuery;
        }
    }
}
