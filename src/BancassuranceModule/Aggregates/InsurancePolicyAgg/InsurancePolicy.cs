/*
 * Holds one insurance policy for an insurance client: product details copied onto the policy,
 * payment data and third-party notification state. It has no behaviour; every value is set through
 * public setters, and InsurancePolicyFactory fills all of them.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceCompanyAgg;
 
namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePolicyAgg
{
    public class InsurancePolicy : Entity
    {
        public Guid InsuranceClientId { get; set; }
        /// <summary>
        /// Only the InsuranceClientId key is settable from outside; the navigation property's
        /// setter is private.
        /// </summary>
        public virtual InsuranceClient InsuranceClient { get; private set; }
        public string ThirdPartyReference { get; set; }
        public string Channel { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Status, Active and Cancelled are independent; nothing in this class derives one from
        /// another.
        /// </summary>
        public bool Active { get; set; }
        public bool Cancelled { get; set; }
        public bool Debit { get; set; }
        public decimal Amount { get; set; }
        public string PolicyNumber { get; set; }
        public string ProductGuid { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductType { get; set; }
        public string ProductCoverType { get; set; }
        public decimal ProductVariableBenefit { get; set; }
        public decimal ProductFixedBenefit { get; set; }
        public bool ProductCashbackEnabled { get; set; }
        public Boolean HasCoolOff { get; set; }
        public string PaymentMethod { get; set; }
        public decimal BalanceInCents { get; set; }
        public string ExceptionMessage { get; set; }
        public bool IsThirdPartyNotified { get; set; }
        public string ThirdPartyResponse { get; set; }
        
    }
}
