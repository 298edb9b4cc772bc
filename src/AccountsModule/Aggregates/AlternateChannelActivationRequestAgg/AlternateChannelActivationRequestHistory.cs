/*
 * Defines a history record with the same request properties as AlternateChannelActivationRequest,
 * plus nine fields that capture who made the change and from which machine, and a factory that
 * builds one. The factory copies the request's creation values as given and copies the audit
 * fields from a ServiceHeader. It does not copy status, verification, rejection, notification, IPN
 * or exception fields, so those keep their defaults unless other code sets them. Unlike the
 * request factory, it does not normalise the bill reference, so a history row can differ in case
 * or nullness from the request it records.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelActivationRequestAgg
{
    public class AlternateChannelActivationRequestHistory : Entity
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
		/// A short, filled by narrowing the int that the factory receives.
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
		/// A byte holding a status code in 0–255; it stays 0 on records created by the factory.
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

        /// <summary>
        /// This field and the eight Environment fields below are copied one to one from the
        /// ServiceHeader passed to the factory. They are the only fields on this type that the
        /// request entity lacks.
        /// </summary>
        public string ApplicationUserName
        {
            get;
            set;
        }

        public string EnvironmentUserName
        {
            get;
            set;
        }

        public string EnvironmentMachineName
        {
            get;
            set;
        }

        public string EnvironmentDomainName
        {
            get;
            set;
        }

        public string EnvironmentOSVersion
        {
            get;
            set;
        }

        public string EnvironmentMACAddress
        {
            get;
            set;
        }

        public string EnvironmentMotherboardSerialNumber
        {
            get;
            set;
        }

        public string EnvironmentProcessorId
        {
            get;
            set;
        }

        public string EnvironmentIPAddress
        {
            get;
            set;
        }
		#endregion		

		#region Object Properties

		/// <summary>
		/// The setter is private, so only CustomerId, which the factory sets, ties the record to a
		/// customer from outside the class.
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

    public static class AlternateChannelActivationRequestHistoryFactory
    {
        /// <summary>
        /// Builds a history entry from request values plus the caller's ServiceHeader.
        /// serviceHeader must not be null: it is dereferenced for each of the nine audit fields and
        /// would throw a NullReferenceException. The other arguments are not checked.
        /// </summary>
        public static AlternateChannelActivationRequestHistory CreateAlternateChannelActivationRequestHistory(Guid customerId,
                                                                                                              bool bypassIprsKYCValidation,
                                                                                                              bool bypassMpesaKYCValidation,
                                                                                                              int alternateChannelType,
                                                                                                              string billReference,
                                                                                                              ActivationRequestPayload activationRequestPayload,
                                                                                                              PopulationRegisterPayload populationRegisterPayload,
                                                                                                              ConsumerToBusinessPayload consumerToBusinessPayload,
                                                                                                              ServiceHeader serviceHeader)
        {
            var alternateChannelActivationRequestHistory = new AlternateChannelActivationRequestHistory();
            // Each history entry gets its own new identity here, separate from any request it
            // records.
            alternateChannelActivationRequestHistory.GenerateNewIdentity();
            alternateChannelActivationRequestHistory.CustomerId = customerId;
			alternateChannelActivationRequestHistory.BypassIprsKYCValidation = bypassIprsKYCValidation;
            alternateChannelActivationRequestHistory.BypassMpesaKYCValidation = bypassMpesaKYCValidation;
            // Unchecked narrowing, as in the request factory: 70000 would be stored as 4464.
            alternateChannelActivationRequestHistory.AlternateChannelType = (short)alternateChannelType;
            // Stored exactly as passed, with no null-to-empty step and no upper-casing. A caller
            // that wants it to match the request's BillReference must pass the already normalised
            // value.
            alternateChannelActivationRequestHistory.BillReference = billReference;
            alternateChannelActivationRequestHistory.ActivationRequestPayload = activationRequestPayload;
            alternateChannelActivationRequestHistory.PopulationRegisterPayload = populationRegisterPayload;
            alternateChannelActivationRequestHistory.ConsumerToBusinessPayload = consumerToBusinessPayload;

			// The header values are read once, at creation; later changes to the header object do
			// not reach this record.
			alternateChannelActivationRequestHistory.ApplicationUserName = serviceHeader.ApplicationUserName;
            alternateChannelActivationRequestHistory.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            alternateChannelActivationRequestHistory.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            alternateChannelActivationRequestHistory.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            alternateChannelActivationRequestHistory.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            alternateChannelActivationRequestHistory.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            alternateChannelActivationRequestHistory.EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber;
            alternateChannelActivationRequestHistory.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            alternateChannelActivationRequestHistory.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;

            // Local time from DateTime.Now, so date-range searches on history rows compare against
            // local times.
            alternateChannelActivationRequestHistory.CreatedDate = DateTime.Now;               

            return alternateChannelActivationRequestHistory;
        }
    }
}
