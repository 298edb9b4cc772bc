/*
 * Records a teller's cash requisition against a treasury within a branch, linked to each by id. It
 * carries a Denomination, an optional variance and a byte status. It also has voucher,
 * authorization and posting details that stay zero or null until they are assigned after creation.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TreasuryAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerCashRequisitionAgg
{
    public class TellerCashRequisition : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public Guid TellerId { get; set; }
        public virtual Teller Teller { get; private set; }
        public Guid TreasuryId { get; set; }
        public virtual Treasury Treasury { get; private set; }
        /// <summary>
        /// Neither SerialNumber nor VoucherNumber is set by the factory, so both start at 0.
        /// </summary>
        public int SerialNumber { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        public virtual Denomination Denomination { get; set; }
        /// <summary>
        /// The factory never sets this nullable value, so a new requisition starts with null here.
        /// </summary>
        public decimal? Variance { get; set; }
        public byte Status { get; set; }
        public int VoucherNumber { get; set; }
        public string DocumentReferenceNumber { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        public string PostedBy { get; set; }
        /// <summary>
        /// PostedDate and AuthorizedDate are nullable and start null, because no code shown here
        /// assigns them.
        /// </summary>
        public DateTime? PostedDate { get; set; }
    }
}
