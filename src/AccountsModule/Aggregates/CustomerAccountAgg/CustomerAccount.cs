/*
 * Entity for a customer's account that links it to a customer, a branch, an optional loan case and
 * an account type, and carries description, reference, remarks and status fields. Each link is a
 * settable Guid key next to a navigation property with a private setter, so links are changed
 * through the ids. CustomerAccountFactory builds instances through the parameterless constructor.
 */
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg
{
    using ValueObjects;

    public class CustomerAccount : Entity
    {
        #region Navigation Properties        

        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }

        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }

        #endregion

        /// <summary>
        /// Nullable, so an account may have no loan case; the factory stores null here rather than
        /// Guid.Empty.
        /// </summary>
        public Guid? LoanCaseId { get; set; }
        public virtual LoanCase LoanCase { get; private set; }

        public virtual CustomerAccountType CustomerAccountType { get; set; }

        #region Properties 
                
        public string Description { get; set; }
        public byte Status { get; set; }
        public string Reference { get; set; }

        public string Remarks { get; set; }

        public byte RecordStatus { get; set; }
        public bool PiggyBankEnabled { get; set; }
        #endregion

        #region Constructors

        public CustomerAccount()
        { }

        #endregion


    }
}
