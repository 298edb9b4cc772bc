/*
 * Creates an identity scrub request with a new identity, the given report type and identity, and
 * CreatedDate from the local clock. Status starts at 0 and every returned detail starts at null.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.IdentityScrubQueryAgg
{
    public static class IdentityScrubQueryFactory
    {
        public static IdentityScrubQuery CreateIdentityScrubQuery(byte reportType, byte identityType, string identityNumber)
        {
            var identityScrubQuery = new IdentityScrubQuery();

            identityScrubQuery.GenerateNewIdentity();

            identityScrubQuery.ReportType = reportType;

            identityScrubQuery.IdentityType = identityType;

            // The identity number is stored as passed, without trimming or checks.
            identityScrubQuery.IdentityNumber = identityNumber;

            identityScrubQuery.CreatedDate = DateTime.Now;

            return identityScrubQuery;
        }
    }
}
