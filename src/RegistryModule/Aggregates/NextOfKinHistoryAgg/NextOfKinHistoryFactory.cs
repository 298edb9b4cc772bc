/*
 * Builds a history record from the given person details and the caller's ServiceHeader. Names,
 * birth date and identity card values go in through the object initializer. Then
 * GenerateNewIdentity is called, the int codes are cast to bytes, and the audit values are copied
 * from the header before CreatedDate is stamped with DateTime.Now. The four role flags are not set
 * here.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.NextOfKinHistoryAgg
{
    public static class NextOfKinHistoryFactory
    {
        public static NextOfKinHistory CreateNextOfKinHistory(System.Guid customerId, int salutation, string firstName, string lastName, Nullable<System.DateTime> birthDate, int educationLevel, int identityCardType, string identityCardNumber, string identityCardSerialNumber, int gender, int relationship, Address address, double nominatedPercentage, int vitalStatus, Nullable<System.DateTime> vitalStatusDate, string remarks, ServiceHeader serviceHeader)
        {
            var nextOfKinHistory = new NextOfKinHistory
            {
                CustomerId = customerId,
                FirstName = firstName,
                LastName = lastName,
                BirthDate = birthDate,
                IdentityCardNumber = identityCardNumber,
                IdentityCardSerialNumber = identityCardSerialNumber
            };

            nextOfKinHistory.GenerateNewIdentity();
            // Each int code is narrowed with an explicit cast and no range check; in an unchecked
            // context, 300 would be stored as 44.
            nextOfKinHistory.IdentityCardType = (byte)identityCardType;
            nextOfKinHistory.Salutation = (byte)salutation;
            nextOfKinHistory.Gender = (byte)gender;
            nextOfKinHistory.Relationship = (byte)relationship;
            nextOfKinHistory.EducationLevel = (byte)educationLevel;
            nextOfKinHistory.Address = address;
            nextOfKinHistory.NominatedPercentage = nominatedPercentage;
            nextOfKinHistory.VitalStatus = (byte)vitalStatus;
            nextOfKinHistory.VitalStatusDate = vitalStatusDate;
            nextOfKinHistory.Remarks = remarks;

            // Audit 
            nextOfKinHistory.ApplicationUserName = serviceHeader.ApplicationUserName;
            // The rest of the header's values are copied one to one. A null serviceHeader throws
            // NullReferenceException at the first audit line, after the person fields are already
            // set.
            nextOfKinHistory.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            nextOfKinHistory.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            nextOfKinHistory.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            nextOfKinHistory.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            nextOfKinHistory.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            nextOfKinHistory.EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber;
            nextOfKinHistory.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            nextOfKinHistory.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;
            // CreatedDate uses local time, not UTC.
            nextOfKinHistory.CreatedDate = System.DateTime.Now;

            return nextOfKinHistory;
        }
    }
}
