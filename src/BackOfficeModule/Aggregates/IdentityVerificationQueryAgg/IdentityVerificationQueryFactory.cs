/*
 * Creates an identity verification request with a new identity, the given report type and
 * identity, and CreatedDate from the local clock. Status starts at 0, the optional Guids and dates
 * at null, and HasError at false.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.IdentityVerificationQueryAgg
{
    public static class IdentityVerificationQueryFactory
    {
        public static IdentityVerificationQuery CreateIdentityVerificationQuery(byte reportType, byte identityType, string identityNumber)
        {
            var identityVerificationQuery = new IdentityVerificationQuery();

            identityVerificationQuery.GenerateNewIdentity();

            identityVerificationQuery.ReportType = reportType;

            identityVerificationQuery.IdentityType = identityType;

            // The identity number is kept exactly as passed. The text search in FullText matches
            // substrings of it.
            identityVerificationQuery.IdentityNumber = identityNumber;

            identityVerificationQuery.CreatedDate = DateTime.Now;

            return identityVerificationQuery;
        }
    }
}
