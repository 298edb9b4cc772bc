/*
 * Records one disbursement-day rule for a loan product: for disbursements on days within a numeric
 * range, it gives a grace period and two flags for handling prorated interest.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAuxiliaryGracePeriodFactorAgg
{
    public class LoanProductAuxiliaryDisbursementFactor : Entity
    {
        #region Public Properties

        public Guid LoanProductId { get; set; }
        public virtual LoanProduct LoanProduct { get; private set; }

        public virtual NumericRange DisbursementDay { get; set; }
        /// <summary>
        /// Stored as a short; the factory narrows an int argument into it.
        /// </summary>
        public short GracePeriod { get; set; }

        public bool CapitalizeProratedInterest { get; set; }
        public bool RecoverProratedInterestUpfront { get; set; }
        #endregion

        #region Constructors and Finalizers
        public LoanProductAuxiliaryDisbursementFactor()
        {
        }
        #endregion
    }
}
