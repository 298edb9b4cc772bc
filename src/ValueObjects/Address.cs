using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// Postal and contact details: address lines, street, postal code, city, email, land line and
    /// mobile line. Customers, branches, employers, suppliers and many other records hold one.
    /// </summary>
    public class Address : ValueObject<Address>
    {
        public string AddressLine1 { get; private set; }
        public string AddressLine2 { get; private set; }
        public string Street { get; private set; }
        public string PostalCode { get; private set; }
        public string City { get; private set; }
        public string Email { get; private set; }
        public string LandLine { get; private set; }
        public string MobileLine { get; private set; }

        /// <summary>
        /// Parameterless constructor for Entity Framework materialization.
        /// </summary>
        private Address() { }

        public Address(string addressLine1, string addressLine2, string street, string postalCode, string city, string email, string landLine, string mobileLine)
        {
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            Street = street;
            PostalCode = postalCode;
            City = city;
            Email = email;
            LandLine = landLine;
            MobileLine = mobileLine;
        }
    }
}
