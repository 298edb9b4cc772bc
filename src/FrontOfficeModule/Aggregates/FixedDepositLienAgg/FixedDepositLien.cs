/*
 * Records a lien of a given Value on a fixed deposit for a loan case, holding both ids along with
 * their navigation properties.
 */
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositAgg;
using Domain.Seedwork;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositLienAgg
{
    public class FixedDepositLien : Entity
    {
        #region FixedDepositLien's Properties

        public Guid FixedDepositId { set; get; }
        /// <summary>
        /// This attribute applies to the FixedDeposit property below it and ties that navigation to
        /// FixedDepositId; LoanCase is tied to LoanCaseId in the same way.
        /// </summary>
        [ForeignKey("FixedDepositId")]

        public virtual FixedDeposit FixedDeposit { get; private set; }

        public Guid LoanCaseId { set; get; }
        [ForeignKey("LoanCaseId")]

        public virtual LoanCase LoanCase { get; private set; }
        public decimal Value { set; get; }
        

        #endregion
    }
}
