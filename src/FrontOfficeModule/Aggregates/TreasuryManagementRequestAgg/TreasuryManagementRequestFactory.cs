/*
 * Creates a TreasuryManagementRequest and calls GenerateNewIdentity. It links the branch and
 * posting period by id, stores the trail, denomination, descriptions, reference and variance as
 * given, and sets CreatedDate to local time.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TreasuryManagementRequestAgg
{
    public static class TreasuryManagementRequestFactory
    {
        public static TreasuryManagementRequest CreateTreasuryManagementRequest(Guid branchId, Guid postingPeriodId, TreasuryTrail treasuryTrail, Denomination denomination,
            string primaryDescription, string secondaryDescription, string reference, decimal? variance)
        {
            // Status and the authorization and posting fields are not set here, so Status starts
            // at 0 and the rest at null.
            var treasuryManagementRequest = new TreasuryManagementRequest();
            treasuryManagementRequest.GenerateNewIdentity();
            treasuryManagementRequest.BranchId = branchId;
            treasuryManagementRequest.PostingPeriodId = postingPeriodId;
            treasuryManagementRequest.TreasuryTrail = treasuryTrail;
            treasuryManagementRequest.Denomination = denomination;
            treasuryManagementRequest.PrimaryDescription = primaryDescription;
            treasuryManagementRequest.SecondaryDescription = secondaryDescription;
            treasuryManagementRequest.Reference = reference;
            // Variance is passed through unchanged, so a null argument leaves it null.
            treasuryManagementRequest.Variance = variance;
            treasuryManagementRequest.CreatedDate = DateTime.Now;
            return treasuryManagementRequest;
        }
    }
}
