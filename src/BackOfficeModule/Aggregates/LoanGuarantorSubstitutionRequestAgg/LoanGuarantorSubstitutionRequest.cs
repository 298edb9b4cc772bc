/*
 * Represents a guarantor substitution request raised at a branch for a customer. The branch and
 * customer are each linked by id with a read-only reference, and the request also holds a serial
 * number, a byte status and remarks.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestAgg
{
    public class LoanGuarantorSubstitutionRequest : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }

        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        /// <summary>
        /// The factory sets neither SerialNumber nor Status, so both start at 0.
        /// </summary>
        public int SerialNumber { get; set; }
        public byte Status { get; set; }
        public string Remarks { get; set; }
    }
}
