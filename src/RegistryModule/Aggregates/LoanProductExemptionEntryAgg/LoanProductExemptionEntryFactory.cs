/*
 * Builds a new exemption entry from the exemption Id, customer Id and remarks, calls
 * GenerateNewIdentity on it and stamps CreatedDate with local time from DateTime.Now.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionEntryAgg
{
    public static class LoanProductExemptionEntryFactory
    {
        public static LoanProductExemptionEntry CreateLoanProductExemptionEntry(System.Guid loanProductExemptionId, System.Guid customerId, string remarks)
        {
            var loanProductExemptionEntry = new LoanProductExemptionEntry();
            // Called before any field is set; the Ids passed in are then stored exactly as given,
            // with no check for Guid.Empty.
            loanProductExemptionEntry.GenerateNewIdentity();
            loanProductExemptionEntry.LoanProductExemptionId = loanProductExemptionId;
            loanProductExemptionEntry.CustomerId = customerId;
            loanProductExemptionEntry.Remarks = remarks;
            loanProductExemptionEntry.CreatedDate = System.DateTime.Now;

            return loanProductExemptionEntry;
        }
    }
}
