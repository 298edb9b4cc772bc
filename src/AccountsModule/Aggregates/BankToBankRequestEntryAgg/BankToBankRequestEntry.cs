/*
 * Holds one line of a bank-to-bank request: the request it belongs to, an optional customer
 * account, chart of account or loan repayment mode it points at, and how much of the request is
 * apportioned to it. Each optional link is kept both as a nullable id and as a navigation property
 * that only this class can set.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestEntryAgg
{
    public class BankToBankRequestEntry : Entity
    {
        #region Properties

        public Guid BankToBankRequestId { get; set; }

        public virtual BankToBankRequest BankToBankRequest { get; private set; }

        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        public Guid? LoanRepaymentModeId { get; set; }
        public virtual LoanRepaymentMode LoanRepaymentMode { get; private set; }

        /// <summary>
        /// These byte fields are filled by the factory from int arguments through a byte cast.
        /// </summary>
        public byte ApportionTo { get; set; }
        public byte ApportionedComponent { get; set; }
        public decimal ApportionedAmount { get; set; }

        public byte Status { get; set; }

        public string Remarks { get; set; }

        #endregion

        #region Constructors

        public BankToBankRequestEntry() { }

        #endregion
    }
}
