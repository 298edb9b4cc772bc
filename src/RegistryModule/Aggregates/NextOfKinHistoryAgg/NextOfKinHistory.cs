/*
 * Stores a snapshot of one next-of-kin or nominee record of a customer, together with who made it
 * and from which machine. Person fields hold codes as bytes, the address is an Address value
 * object, and four flags mark the roles the person holds. The Application and Environment
 * properties are audit values that the factory copies from a ServiceHeader.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.NextOfKinHistoryAgg
{
    public class NextOfKinHistory : Entity
    {
        public System.Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public byte Salutation { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Nullable<System.DateTime> BirthDate { get; set; }
        public byte EducationLevel { get; set; }
        public byte IdentityCardType { get; set; }
        public string IdentityCardNumber { get; set; }
        public string IdentityCardSerialNumber { get; set; }
        public byte Gender { get; set; }
        public byte Relationship { get; set; }
        public virtual Address Address { get; set; }
        /// <summary>
        /// Stored as the factory receives it, with no range check and no total check across the
        /// customer's records.
        /// </summary>
        public double NominatedPercentage { get; set; }
        public byte VitalStatus { get; set; }
        public Nullable<System.DateTime> VitalStatusDate { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// The four role flags are not set by the factory; they stay false unless set afterwards.
        /// </summary>
        public bool IsNextOfKin { get; set; }
        public bool IsNominee { get; set; }
        public bool IsBenevolentSpouse { get; set; }
        public bool IsBenevolentChild { get; set; }
        public string ApplicationUserName { get; set; }
        public string EnvironmentUserName { get; set; }
        public string EnvironmentMachineName { get; set; }
        public string EnvironmentDomainName { get; set; }
        public string EnvironmentOSVersion { get; set; }
        public string EnvironmentMACAddress { get; set; }
        public string EnvironmentMotherboardSerialNumber { get; set; }
        public string EnvironmentProcessorId { get; set; }
        public string EnvironmentIPAddress { get; set; }

        public NextOfKinHistory()
        {
        }
    }
}
