/*
 * Stores one identity scrub request and the personal details returned for it: name, birth date,
 * gender, contacts, employment and addresses, plus the transaction id, error flag, API codes and
 * raw replies.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.IdentityScrubQueryAgg
{
    public class IdentityScrubQuery : Entity
    {
        public byte Status { get; set; }

        public byte ReportType { get; set; }

        public byte IdentityType { get; set; }

        public string IdentityNumber { get; set; }

        public string TransactionId { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// Nullable, so a row with no known date holds null rather than a default date.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public string Gender { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public DateTime? EmploymentDate { get; set; }

        public string EmploymentName { get; set; }
        
        public string PostalAddress { get; set; }
        public string PhysicalAddress { get; set; }

        /// <summary>
        /// HasError is a separate flag from APICode and APICodeDescription, and nothing in this
        /// class keeps them consistent.
        /// </summary>
        public bool HasError { get; set; }

        public string APICode { get; set; }

        public string APICodeDescription { get; set; }

        public string ThirdPartyResponse { get; set; }
        
        public string ThirdPartyWalletResponse { get; set; }
    }
}
