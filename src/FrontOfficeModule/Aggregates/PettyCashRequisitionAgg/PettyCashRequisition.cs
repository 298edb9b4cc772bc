/*
 * Holds one petty cash requisition drawn against a petty cashier. It stores the amount,
 * descriptions, a status byte, voucher and document numbers, and the authorization and payment
 * details, and has no behaviour of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Domain.Seedwork;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashierAgg;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequisitionAgg {
    public class PettyCashRequisition : Entity {
        public Guid PettyCashierId { get; set; }
        /// <summary>
        /// Callers cannot set this navigation, only PettyCashierId. The branch filter in the
        /// specifications reaches the cashier's BranchId through this property.
        /// </summary>
        public virtual PettyCashier PettyCashier { get; private set; }

        public int SerialNumber { get; set; }
        public decimal Amount { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        public byte Status { get; set; }
        public int VoucherNumber { get; set; }
        public string DocumentReferenceNumber { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        public string PaidBy { get; set; }
        public DateTime? PaidDate { get; set; }
    }
}
