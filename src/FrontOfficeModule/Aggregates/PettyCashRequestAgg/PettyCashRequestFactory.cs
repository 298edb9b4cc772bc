/*
 * Creates a PettyCashRequest, calls GenerateNewIdentity, and sets the given account, amount,
 * descriptions and reference, with CreatedDate at local time. Status, SerialNumber and
 * VoucherNumber stay 0, and the document, authorization and payment fields stay null.
 */
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestAgg
{
    public static class PettyCashRequestFactory
    {
        public static PettyCashRequest CreatePettyCashRequest(Guid? branchId, Guid chartOfAccountId, decimal amount,
            string primaryDescription, string secondaryDescription, string reference)
        {
            var pettyCashRequest = new PettyCashRequest();
            pettyCashRequest.GenerateNewIdentity();
            // Guid.Empty is normalized to null, so passing either null or Guid.Empty leaves the
            // request without a branch, while any other id is kept.
            pettyCashRequest.BranchId = branchId.HasValue && branchId != Guid.Empty ? branchId : (Guid?)null;
            pettyCashRequest.ChartOfAccountId = chartOfAccountId;
            pettyCashRequest.Amount = amount;
            pettyCashRequest.PrimaryDescription = primaryDescription;
            pettyCashRequest.SecondaryDescription = secondaryDescription;
            pettyCashRequest.Reference = reference;
            pettyCashRequest.CreatedDate = DateTime.Now;
            return pettyCashRequest;
        }
    }
}
