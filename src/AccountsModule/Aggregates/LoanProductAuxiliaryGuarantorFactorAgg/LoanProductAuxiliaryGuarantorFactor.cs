/*
 * For one loan product, records the smallest number of guarantors required when the applied loan
 * amount falls in a given range. The factory sets its identity, fields and creation time.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.ValueObjects;
using Range = Domain.MainBoundedContext.ValueObjects.Range;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAuxiliaryGuarantorFactorAgg
{
    public class LoanProductAuxiliaryGuarantorFactor : Entity
    {
        #region Public Properties

        public Guid LoanProductId { get; set; }
        public virtual LoanProduct LoanProduct { get; private set; }

        /// <summary>
        /// A virtual Range value; the alias above the namespace fixes which Range type this is.
        /// </summary>
        public virtual Range AmountApplied { get; set; }
        public short MinimumGuarantors { get; set; }

        #endregion

        #region Constructors and Finalizers
        public LoanProductAuxiliaryGuarantorFactor()
        {
        }
        #endregion
    }
}
