using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestSignatoryAgg
{
    /// <summary>
    /// A signatory named on an enrollment request, with identity, relationship and address. It
    /// holds EnrollmentRequestId only, with no navigation to the request.
    /// </summary>
    public class EnrollmentRequestSignatory : Entity
    {
        public Guid EnrollmentRequestId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string IdentityCardNumber { get; set; }
        public byte Salutation { get; set; }
        public byte Gender { get; set; }
        public byte Relationship { get; set; }
        public byte IdentityCardType { get; set; }
        public virtual Address Address { get; set; }
        public string Remarks { get; set; }
    }
}
