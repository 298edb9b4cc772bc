/*
 * Builds query filters over loan-product disbursement factors as specification objects. Callers
 * can combine the result of DefaultSpec with further filters.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAuxiliaryGracePeriodFactorAgg
{
    public static class LoanProductAuxiliaryDisbursementFactorSpecifications
    {
        /// <summary>
        /// Matches every factor, so it works as a neutral starting point when further conditions
        /// are ANDed onto it.
        /// </summary>
        public static Specification<LoanProductAuxiliaryDisbursementFactor> DefaultSpec()
        {
            return new TrueSpecification<LoanProductAuxiliaryDisbursementFactor>();
        }

        /// <summary>
        /// Keeps only the factors whose LoanProductId equals the given id exactly.
        /// </summary>
        public static ISpecification<LoanProductAuxiliaryDisbursementFactor> LoanProductAuxiliaryDisbursementFactorWithLoanProductId(Guid loanProductId)
        {
            return new DirectSpecification<LoanProductAuxiliaryDisbursementFactor>(x => x.LoanProductId == loanProductId);
        }

        public static ISpecification<LoanProductAuxiliaryDisbursementFactor> LoanProductAuxiliaryDisbursementFactorWithTextAndInvestmentProductId(Guid loanProductId, string text)
        {
            return new DirectSpecification<LoanProductAuxiliaryDisbursementFactor>(x => x.LoanProductId == loanProductId);
        }
    }
}
