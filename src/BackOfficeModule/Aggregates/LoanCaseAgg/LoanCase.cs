using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanPurposeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg
{
    public class LoanCase : Entity
    {
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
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
