/*
 * Mobile loan offering that references a loan product and, optionally, a disbursement mode. It
 * carries a short code, a description, a term in months, an optional annual rate and a lock flag
 * that only Lock and UnLock can change.
 */
using System;
using Domain.Seedwork;

using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg;

namespace Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.MobileLoanAgg
{
    public class MobileLoan : Entity
    {
        #region Navigation Properties

        public Guid LoanProductId { get; set; }
        /// <summary>
        /// Navigation properties have private setters, so outside code sets the relation through
        /// LoanProductId and LoanDisbursementModeId.
        /// </summary>
        public virtual LoanProduct LoanProduct { get; private set; }
        public Guid? LoanDisbursementModeId { get; set; }
        public virtual LoanDisbursementMode LoanDisbursementMode { get; private set; }

        #endregion


        public short Code { get; set; }
        public string Description { get; set; }
        public short TermInMonths { get; set; }
        public double? AnnualPercentageRate { get; set; }

        public bool DeployToAlternateChannelAccount { get; set; }
        /// <summary>
        /// Private setter, so outside code changes the flag only through Lock and UnLock. Calling
        /// either one twice leaves the same state as calling it once.
        /// </summary>
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
