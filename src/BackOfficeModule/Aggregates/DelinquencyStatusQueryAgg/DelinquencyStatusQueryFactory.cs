/*
 * Creates a delinquency status request with a new identity, the given report type, identity and
 * loan amount, and CreatedDate from the local clock. Status and DelinquencyCode start at 0 and the
 * result strings at null.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.DelinquencyStatusQueryAgg
{
    public static class DelinquencyStatusQueryFactory
    {
        public static DelinquencyStatusQuery CreateDelinquencyStatusQuery(byte reportType, byte identityType, string identityNumber, decimal loanAmount)
        {
            var delinquencyStatusQuery = new DelinquencyStatusQuery();

            delinquencyStatusQuery.GenerateNewIdentity();

            delinquencyStatusQuery.ReportType = reportType;

            delinquencyStatusQuery.IdentityType = identityType;

            delinquencyStatusQuery.IdentityNumber = identityNumber;

            // The loan amount is stored without checks.
            delinquencyStatusQuery.LoanAmount = loanAmount;

            delinquencyStatusQuery.CreatedDate = DateTime.Now;

            return delinquencyStatusQuery;
        }
    }
}
