using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanPurposeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg
{
    /// <summary>
    /// A customer's loan case at a branch, under a loan product, purpose and disbursement mode.
    /// Queue entries, repayments, deductions, deductibles, guarantors and fixed deposit liens refer
    /// to it.
    /// </summary>
    public class LoanCase : Entity
    {
        /// <summary>
        /// All five keys here are nullable, so any of the navigations may be null when loaded.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        /// <summary>
        /// The disbursement queue search matches a numeric text against SerialNumber and other text
        /// against DocumentReferenceNumber.
        /// </summary>
        public int SerialNumber { get; set; }
        public string DocumentReferenceNumber { get; set; }
        public Guid? LoanProductId { get; set; }
        public virtual LoanProduct LoanProduct { get; private set; }
        public Guid? LoanPurposeId { get; set; }
        public virtual LoanPurpose LoanPurpose { get; private set; }
        public Guid? LoanDisbursementModeId { get; set; }
        public virtual LoanDisbursementMode LoanDisbursementMode { get; private set; }
        public string Reference { get; set; }
    }
}
