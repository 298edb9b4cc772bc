/*
 * Records a petty cash request charged to one chart-of-account entry and optionally tied to a
 * branch. It holds the amount, two descriptions, a reference and a byte status, plus voucher,
 * authorization and payment fields that start empty and are filled in later.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestAgg
{
    public class PettyCashRequest : Entity
    {
        /// <summary>
        /// Nullable: the factory stores null in place of Guid.Empty, and a request with no branch
        /// never equals any branch id in the branch filters.
        /// </summary>
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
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
