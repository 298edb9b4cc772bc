/*
 * Creates InsurancePolicy instances from a long positional argument list, assigning each of the 23
 * policy properties from the matching parameter.
 */
using System;


namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePolicyAgg
{
    public static class InsurancePolicyFactory
    {
        /// <summary>
        /// Parameter order does not follow the property order in InsurancePolicy (amount comes
        /// after balanceInCents, productCode near the end), and many neighbours share a type, so
        /// swapping two decimals such as balanceInCents and amount, or two of the bools, still
        /// compiles and stores the values in the wrong properties; pass arguments by name where
        /// possible.
        /// </summary>
        public static InsurancePolicy CreateInsurancePolicy(Guid insuranceClientId,
            string thirdPartyReference,
            string channel,
            string status,
            Boolean active,
            Boolean debit,
            string policyNumber,
            string productGuid,
            string productName,
            string productType,
            string productCoverType,
            decimal productVariableBenefit,
            decimal productFixedBenefit,
            bool productCashbackEnabled,
            Boolean hasCoolOff,
            string paymentMethod,
            decimal balanceInCents,
            decimal amount,
            string productCode,
            string exceptionMessage,
            bool cancelled,
            bool isThirdPartyNotified,
            string thirdPartyResponse)
        {
            var insurancePolicy = new InsurancePolicy();
            // Identity is generated before any other field is set, so the returned policy already
            // carries its own id.
            insurancePolicy.GenerateNewIdentity();

            // Only the client key is set; the InsuranceClient navigation stays unassigned here.
            insurancePolicy.InsuranceClientId = insuranceClientId;
            insurancePolicy.ThirdPartyReference = thirdPartyReference;
            insurancePolicy.Channel = channel;
            insurancePolicy.Status = status;
            insurancePolicy.Active = active;
            insurancePolicy.Cancelled = cancelled;
            insurancePolicy.Debit = debit;
            insurancePolicy.PolicyNumber = policyNumber;
            insurancePolicy.ProductGuid = productGuid;
            insurancePolicy.ProductName = productName;
            insurancePolicy.ProductType = productType;
            insurancePolicy.ProductCoverType = productCoverType;
            insurancePolicy.ProductVariableBenefit = productVariableBenefit;
            insurancePolicy.ProductFixedBenefit = productFixedBenefit;
            insurancePolicy.ProductCashbackEnabled = productCashbackEnabled;
            insurancePolicy.HasCoolOff = hasCoolOff;
            insurancePolicy.PaymentMethod = paymentMethod;
            insurancePolicy.BalanceInCents = balanceInCents;
            insurancePolicy.Amount = amount;
            insurancePolicy.ProductCode = productCode;
            insurancePolicy.ExceptionMessage = exceptionMessage;
            insurancePolicy.IsThirdPartyNotified = isThirdPartyNotified;
            insurancePolicy.ThirdPartyResponse = thirdPartyResponse;
            // CreatedDate uses local time from DateTime.Now, not UTC.
            insurancePolicy.CreatedDate = DateTime.Now;
            
            return insurancePolicy;
        }
    }
}
