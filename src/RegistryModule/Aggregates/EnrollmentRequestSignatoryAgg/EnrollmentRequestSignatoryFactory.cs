/*
 * Creates an EnrollmentRequestSignatory for an enrollment request. The key, the names and the
 * identity card number are set in an initializer; then a new identity is generated and the int
 * codes for salutation, gender, relationship and identity card type are cast to bytes.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestSignatoryAgg
{
    public static class EnrollmentRequestSignatoryFactory
    {
        /// <summary>
        /// Creates a new EnrollmentRequestSignatory instance from the provided data.
        /// </summary>
        public static EnrollmentRequestSignatory CreateEnrollmentRequestSignatory(
            Guid enrollmentRequestId,
            int salutation,
            string firstName,
            string lastName,
            int identityCardType,
            string identityCardNumber,
            int gender,
            int relationship,
            Address address,
            string remarks)
        {
            var item = new EnrollmentRequestSignatory()
            {
                EnrollmentRequestId = enrollmentRequestId,
                FirstName = firstName,
                LastName = lastName,
                IdentityCardNumber = identityCardNumber,
            };

            item.GenerateNewIdentity();
            // Casts run unchecked by default, so out-of-range codes wrap: 256 becomes 0 and 257
            // becomes 1.
            item.Salutation = (byte)salutation;
            item.Gender = (byte)gender;
            item.Relationship = (byte)relationship;
            item.IdentityCardType = (byte)identityCardType;
            // The address is assigned as given and is not checked for null.
            item.Address = address;
            item.Remarks = remarks;
            // CreatedDate uses local time, not UTC.
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
