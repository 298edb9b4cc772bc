/*
 * Holds one customer account's row in a loan aging spool: balances, last payment figures,
 * expected, defaulted and prepaid amounts, default timeline, classification and provisioning, plus
 * a status byte. The factory fills only the two ids, so every nullable figure stays null and
 * Status stays 0 until set elsewhere.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolEntryAgg
{
    public class LoanAgingSpoolEntry : Entity
    {
        #region <Constructors> 
        public LoanAgingSpoolEntry()
        {
        }
        #endregion
        #region <Primitive Properties>
        public Guid LoanAgingSpoolId { get; set; }
        /// <summary>
        /// Private setters on the navigation properties mean that code outside this class links an
        /// entry only through the Guid id properties.
        /// </summary>
        public virtual LoanAgingSpool LoanAgingSpool { get; private set; }

        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public decimal? PrincipalBalance { get; set; }

        public decimal? InterestBalance { get; set; }

        public decimal? LastPayment { get; set; }

        public decimal? LastPrincipalPayment { get; set; }

        public decimal? LastInterestPayment { get; set; }

        public DateTime? LastPaymentDueDate { get; set; }

        public decimal? ExpectedBalance { get; set; }

        public decimal? DefaultedAmount { get; set; }

        public decimal? PrepaidAmount { get; set; }


        public int? DefaultTimeline { get; set; }

        public int? Classification { get; set; }

        public double? ProvisionPercentage { get; set; }

        public decimal? ProvisionAmount { get; set; }

        /// <summary>
        /// QueableLoanAgingSpoolEntries selects only entries whose Status is 1.
        /// </summary>
        public byte Status { get; set; }
        #endregion




    }
}
