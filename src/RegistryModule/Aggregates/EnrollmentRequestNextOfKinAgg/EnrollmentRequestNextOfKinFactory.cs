/*
 * Creates an EnrollmentRequestNextOfKin for a given enrollment request. The request key, names,
 * birth date and card strings go through an object initializer; then a new identity is generated
 * and the int codes are cast to the entity's byte fields. The address, nominated percentage, vital
 * status date, remarks and CreatedDate (local time) are set after that.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestNextOfKinAgg
{
    public static class EnrollmentRequestNextOfKinFactory
    {
        /// <summary>
        /// Creates a new EnrollmentRequestNextOfKin instance from the provided data.
        /// </summary>
        public static EnrollmentRequestNextOfKin CreateEnrollmentRequestNextOfKin(
            Guid enrollmentRequestId,
            int salutation,
            string firstName,
            string lastName,
            DateTime? birthDate,
            int educationLevel,
            int identityCardType,
            string identityCardNumber,
            string identityCardSerialNumber,
            int gender,
            int relationship,
            Address address,
            double nominatedPercentage,
            int vitalStatus,
            DateTime? vitalStatusDate,
            string remarks)
        {
            var item = new EnrollmentRequestNextOfKin()
            {
                EnrollmentRequestId = enrollmentRequestId,
                FirstName = firstName,
                LastName = lastName,
                BirthDate = birthDate,
                IdentityCardNumber = identityCardNumber,
                IdentityCardSerialNumber = identityCardSerialNumber,
            };

            item.GenerateNewIdentity();
            // In the default unchecked context each cast keeps only the low 8 bits, so an int code
            // of 300 is stored as 44 and -1 as 255.
            item.IdentityCardType = (byte)identityCardType;
            item.Salutation = (byte)salutation;
            item.Gender = (byte)gender;
            item.Relationship = (byte)relationship;
            item.EducationLevel = (byte)educationLevel;
            item.Address = address;
            // The percentage is copied unchanged, with no check against 0–100 here.
            item.NominatedPercentage = nominatedPercentage;
            item.VitalStatus = (byte)vitalStatus;
            item.VitalStatusDate = vitalStatusDate;
            item.Remarks = remarks;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
