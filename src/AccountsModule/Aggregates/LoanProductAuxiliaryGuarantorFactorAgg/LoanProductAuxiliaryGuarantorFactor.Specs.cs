/*
 * Builds query filters over loan-product guarantor factors as specification objects. DefaultSpec
 * returns a composable match-all, and the other methods restrict results by loan product id.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAuxiliaryGuarantorFactorAgg
{
    public static class LoanProductAuxiliaryGuarantorFactorSpecifications
    {
        /// <summary>
        /// Matches every guarantor factor. It serves as the neutral start for ANDing other
        /// conditions.
        /// </summary>
        public static Specification<LoanProductAuxiliaryGuarantorFactor> DefaultSpec()
        {
            return new TrueSpecification<LoanProductAuxiliaryGuarantorFactor>();
        }

        /// <summary>
        /// Keeps only the factors whose LoanProductId equals the given id exactly.
        /// </summary>
        public static ISpecification<LoanProductAuxiliaryGuarantorFactor> LoanProductAuxiliaryGuarantorFactorWithLoanProductId(Guid loanProductId)
        {
            return new DirectSpecification<LoanProductAuxiliaryGuarantorFactor>(x => x.LoanProductId == loanProductId);
        }

        public static ISpecification<LoanProductAuxiliaryGuarantorFactor> LoanProductAuxiliaryGuarantorFactorWithTextAndInvestmentProductId(Guid loanProductId, string text)
        {
            return new DirectSpecification<LoanProductAuxiliaryGuarantorFactor>(x => x.LoanProductId == loanProductId);
        }
    }
}
