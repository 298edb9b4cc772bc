/*
 * Entity for a batch of emolument records: each batch names an emolument type, branch, posting
 * period and chart of account by foreign key. It also carries a batch number, a reference, a
 * priority and a status, along with the names, remarks and dates of its audit and authorization
 * steps.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeAgg;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchAgg
{
    public class EmolumentBatch : Entity
    {
        public System.Guid EmolumentTypeId { get; set; }
        [ForeignKey("EmolumentTypeId")]
        public virtual EmolumentType EmolumentType { get; private set; }

        public System.Guid BranchId { get; set; }
        [ForeignKey("BranchId")]
        public virtual Branch Branch { get; private set; }

        public System.Guid PostingPeriodId { get; set; }
        [ForeignKey("PostingPeriodId")]
        public virtual PostingPeriod PostingPeriod { get; private set; }

        public System.Guid ChartOfAccountId { get; set; }
        [ForeignKey("ChartOfAccountId")]
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public int BatchNumber { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Priority and Status are bytes, so each holds 0 to 255; the factory narrows an int into
        /// Priority.
        /// </summary>
        public byte Priority { get; set; }
        public byte Status { get; set; }
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        /// <summary>
        /// AuditedDate and AuthorizedDate are nullable, so a batch not yet audited or authorized
        /// can leave them empty.
        /// </summary>
        public System.Nullable<System.DateTime> AuditedDate { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public System.Nullable<System.DateTime> AuthorizedDate { get; set; }
    }
}
