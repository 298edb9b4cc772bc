/*
 * Creates a new InsurancePayment from caller-supplied values and gives it a fresh identity and a
 * creation time. The inputs are copied without any checks, so nulls, or a received amount larger
 * than the requested amount, pass through unchanged.
 */
namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePaymentAgg
{
    using System;

    public static class InsurancePaymentFactory
    {
        /// <summary>
        /// Each argument maps to the property of the same name; no value is derived from another.
        /// </summary>
        public static InsurancePayment CreateInsurancePayment(Guid insurancePolicyId, string thirdPartyReference, string channel, decimal amountInCents, decimal amountReceivedInCents, string mnoReference, string status, string subChannel, string processingStatus, bool isThirdPartyNotified, string thirdPartyResponse)
        {
            var insurancePayment = new InsurancePayment();
            insurancePayment.GenerateNewIdentity();
            insurancePayment.InsurancePolicyId = insurancePolicyId;
            insurancePayment.ThirdPartyReference = thirdPartyReference;
            insurancePayment.Channel = channel;
            insurancePayment.AmountInCents = amountInCents;
            insurancePayment.AmountReceivedInCents = amountReceivedInCents;
            insurancePayment.MNOReference = mnoReference;
            insurancePayment.Status = status;
            insurancePayment.SubChannel = subChannel;
            insurancePayment.ProcessingStatus = processingStatus;
            insurancePayment.IsThirdPartyNotified = isThirdPartyNotified;
            insurancePayment.ThirdPartyResponse = thirdPartyResponse;

            // CreatedDate comes from the application server's local clock, not UTC and not the
            // database clock.
            insurancePayment.CreatedDate = System.DateTime.Now;
            return insurancePayment;
        }
    }
}
