/*
 * Defines the stored record of one customer's request to activate an alternate channel, and a
 * factory that builds a new one. The factory fills only the identity, customer id, the two KYC
 * bypass flags, the channel type, the bill reference, the three payload objects and the creation
 * time. Status, verification, rejection, third-party notification, IPN, outgoing payload and
 * exception fields keep their defaults (0, false or null) until other code sets them.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelActivationRequestAgg
{
    public class AlternateChannelActivationRequest : Entity
	{
		#region Factory Constructor
		#endregion

		#region Primitive Properties

		public System.Guid CustomerId
		{
			get;
			set;
		}

		public bool BypassIprsKYCValidation
		{
			get;
			set;
		}

        public bool BypassMpesaKYCValidation
        {
            get;
            set;
        }

		/// <summary>
		/// Stored as a short even though the factory accepts an int, so the factory narrows the
		/// value when it assigns it.
		/// </summary>
		public short AlternateChannelType
		{
			get;
			set;
		}

		public string BillReference
		{
			get;
			set;
		}                

		/// <summary>
		/// A byte, so any status code must fit in 0–255; a new request starts at 0 because the
		/// factory never sets it.
		/// </summary>
		public byte Status
		{
			get;
			set;
		}

        public string VerifiedBy
        {
            get;
            set;
        }

        public string VerificationRemarks
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so null means the request has not been verified; RejectedDate below works the
        /// same way for rejection.
        /// </summary>
        public DateTime? VerifiedDate
        {
            get;
            set;
        }

        public string RejectedBy
        {
            get;
            set;
        }

        public string RejectionRemarks
        {
            get;
            set;
        }

        public DateTime? RejectedDate
        {
            get;
            set;
        }
               
		public bool IsThirdPartyNotified
		{
			get;
			set;
		}

		public string ThirdPartyNotificationOutgoingCipherTextPayload
		{
			get;
			set;
		}

        public string ThirdPartyNotificationOutgoingPlainTextPayload
        {
            get;
            set;
        }

		public string ThirdPartyNotificationResponse
		{
			get;
			set;
		}

		public bool IPNEnabled
		{
			get;
			set;
		}

		public byte IPNStatus
		{
			get;
			set;
		}

		public string IPNResponse
		{
			get;
			set;
		}        

		public string OutgoingCipherTextPayload
		{
			get;
			set;
		}

        public string OutgoingPlainTextPayload
        {
            get;
            set;
        }        

		public string ExceptionMessage
		{
			get;
			set;
		}
		#endregion		

		#region Object Properties

		/// <summary>
		/// The setter is private, so outside code links a customer only through CustomerId, which
		/// is the only customer value the factory sets.
		/// </summary>
		public virtual Customer Customer
		{
			get;
            private set;
		}

        public virtual ActivationRequestPayload ActivationRequestPayload
		{
			get;
			set;
		}

        public virtual PopulationRegisterPayload PopulationRegisterPayload
		{
			get;
			set;
		}

        public virtual ConsumerToBusinessPayload ConsumerToBusinessPayload
        {
            get;
            set;
        }

		#endregion
	}

    public static class AlternateChannelActivationRequestFactory
    {
        /// <summary>
        /// Builds a request from the caller's values and stamps its creation time. Nothing is
        /// validated here: payloads may be null and customerId may be Guid.Empty.
        /// </summary>
        public static AlternateChannelActivationRequest CreateAlternateChannelActivationRequest(Guid customerId,
                                                                                                bool bypassIprsKYCValidation,
                                                                                                bool bypassMpesaKYCValidation,
                                                                                                int alternateChannelType,
                                                                                                string billReference,
                                                                                                ActivationRequestPayload activationRequestPayload,
                                                                                                PopulationRegisterPayload populationRegisterPayload,
                                                                                                ConsumerToBusinessPayload consumerToBusinessPayload)
        {
            var alternateChannelActivationRequest = new AlternateChannelActivationRequest();
            // Called on the fresh instance before any field is filled, so every request built here
            // goes through it.
            alternateChannelActivationRequest.GenerateNewIdentity();
            alternateChannelActivationRequest.CustomerId = customerId;
			alternateChannelActivationRequest.BypassIprsKYCValidation = bypassIprsKYCValidation;
            alternateChannelActivationRequest.BypassMpesaKYCValidation = bypassMpesaKYCValidation;
            // In the default unchecked context an int outside the short range wraps instead of
            // failing, for example 70000 becomes 4464 (70000 − 65536).
            alternateChannelActivationRequest.AlternateChannelType = (short)alternateChannelType;
            // A null reference becomes an empty string and any other value is upper-cased with the
            // current culture, for example "abc12" is stored as "ABC12".
            alternateChannelActivationRequest.BillReference = (billReference ?? string.Empty).ToUpper();
            alternateChannelActivationRequest.ActivationRequestPayload = activationRequestPayload;
            alternateChannelActivationRequest.PopulationRegisterPayload = populationRegisterPayload;
            alternateChannelActivationRequest.ConsumerToBusinessPayload = consumerToBusinessPayload;
            // Local server time from DateTime.Now, not UTC, so range filters on CreatedDate must
            // use local times too.
            alternateChannelActivationRequest.CreatedDate = DateTime.Now;         
            return alternateChannelActivationRequest;
        }
    }
}
