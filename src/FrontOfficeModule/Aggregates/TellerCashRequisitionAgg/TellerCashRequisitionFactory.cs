/*
 * Creates a TellerCashRequisition and calls GenerateNewIdentity. It links the branch, teller and
 * treasury by id, stores the descriptions, reference and Denomination as given, and sets
 * CreatedDate to local time.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerCashRequisitionAgg
{
    public static class TellerCashRequisitionFactory
    {
        public static TellerCashRequisition CreateTellerCashRequisition(Guid branchId, Guid tellerId, Guid treasuryId, string primaryDescription,
            string secondaryDescription, string reference, Denomination denomination)
        {
            // Status, Variance, SerialNumber, VoucherNumber and the document, authorization and
            // posting fields are left at their defaults of 0 or null.
            var tellerCashRequisition = new TellerCashRequisition();
            tellerCashRequisition.GenerateNewIdentity();
            tellerCashRequisition.BranchId = branchId;
            tellerCashRequisition.TellerId = tellerId;
            tellerCashRequisition.TreasuryId = treasuryId;
            tellerCashRequisition.PrimaryDescription = primaryDescription;
            tellerCashRequisition.SecondaryDescription = secondaryDescription;
            tellerCashRequisition.Reference = reference;
            tellerCashRequisition.Denomination = denomination;
            tellerCashRequisition.CreatedDate = DateTime.Now;
            return tellerCashRequisition;
        }
    }
}
