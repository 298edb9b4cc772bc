/*
 * Holds one payment recorded against an insurance policy: amounts in cents, channel details,
 * references, status text and the result of notifying a third party.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePolicyAgg;



namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePaymentAgg
{
    public class InsurancePayment : Entity
    {

		public Guid InsurancePolicyId { get; set; }
		/// <summary>
		/// The private setter means callers link a payment by setting InsurancePolicyId.
		/// </summary>
		public virtual InsurancePolicy InsurancePolicy { get; private set; }

		public string ThirdPartyReference { get; set; }

		public string Channel { get; set; }
		public decimal AmountInCents { get; set; }


		public decimal AmountReceivedInCents { get; set; }
		public string MNOReference { get; set; }

		public string Status { get; set; }

		public string SubChannel { get; set; }

		public string ProcessingStatus { get; set; }

		public bool IsThirdPartyNotified { get; set; }


		public string ThirdPartyResponse { get; set; }

        public InsurancePayment()
        {
        }

    }
}
