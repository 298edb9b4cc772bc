/*
 * Records one bank account of a customer at a given bank branch. Each relation is held as a Guid
 * key plus a navigation property with a private setter, so callers set only the key.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BankBranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using System;
using System.ComponentModel.DataAnnotations;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerBankAccountAgg
{
    public class CustomerBankAccount : Entity
    {
        #region Constructores
        public CustomerBankAccount() { }
        #endregion

        #region Navigation Propierties

        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public Guid BankBranchId { get; set; }
        public virtual BankBranch BankBranch { get; private set; }
        #endregion

        #region Primitive Propierties
        /// <summary>
        /// Required and capped at 50 characters by data annotations, while Remarks has no length
        /// limit.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string AccountNumber { get; set; }
        public string Remarks { get; set; }
        #endregion
    }
}
