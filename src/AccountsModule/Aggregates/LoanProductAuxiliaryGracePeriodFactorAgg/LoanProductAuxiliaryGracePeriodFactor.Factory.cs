/*
 * Creates a disbursement factor for a loan product from raw values, giving it a fresh identity and
 * stamping its creation time before returning it.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAuxiliaryGracePeriodFactorAgg
{
    public static class LoanProductAuxiliaryDisbursementFactorFactory
    {
        /// <summary>
        /// Factory method for LoanProductAuxiliaryDisbursementFactor
        /// </summary>
        public static LoanProductAuxiliaryDisbursementFactor CreateLoanProductAuxiliaryDisbursementFactor(Guid loanProductId, NumericRange disbursementDay, int gracePeriod,
            bool capitalizeProratedInterest, bool recoverProratedInterestUpfront)
        {
            var instance = new LoanProductAuxiliaryDisbursementFactor();

            instance.GenerateNewIdentity();
            instance.LoanProductId = loanProductId;
            instance.DisbursementDay = disbursementDay;
            // This is a narrowing cast. In the default unchecked context, a value outside
            // -32768..32767 wraps instead of failing; for example, 40000 becomes -25536.
            instance.GracePeriod = (short)gracePeriod;
            instance.CapitalizeProratedInterest = capitalizeProratedInterest;
            instance.RecoverProratedInterestUpfront = recoverProratedInterestUpfront;
            // Uses local machine time via DateTime.Now, not UTC.
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
