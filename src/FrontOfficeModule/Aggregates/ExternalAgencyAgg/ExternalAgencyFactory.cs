/*
 * Creates an ExternalAgency, calls GenerateNewIdentity, and sets the given branch, ledger account,
 * description and type. CreatedDate is set to local time, and Code is left at 0.
 */
using System;
namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExternalAgencyAgg
{
    public static class ExternalAgencyFactory
    {
        public static ExternalAgency CreateExternalAgency(Guid branchId, Guid chartOfAccountId, string description, int agencyType)
        {
            var externalAgency = new ExternalAgency();
            externalAgency.GenerateNewIdentity();
            externalAgency.BranchId = branchId;
            externalAgency.ChartOfAccountId = chartOfAccountId;
            externalAgency.Description = description;
            // In an unchecked context the cast keeps only the low 8 bits, e.g. 257 is stored as 1.
            externalAgency.AgencyType = (byte)agencyType;
            externalAgency.CreatedDate = DateTime.Now;
            return externalAgency;
        }
    }
}
