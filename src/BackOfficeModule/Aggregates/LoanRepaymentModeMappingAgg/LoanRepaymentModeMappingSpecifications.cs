/*
 * Supplies filters over LoanRepaymentModeMapping: an accept-all default, plus equality matches on
 * the mode alone, on all three ids, or on the employer and loan product pair. The id filters
 * return ISpecification and are not ANDed with DefaultSpec.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeMappingAgg
{
    public static class LoanRepaymentModeMappingSpecifications
    {
        /// <summary>
        /// Default Spec. accepts all.
        /// </summary>
        /// <returns></returns>
        public static Specification<LoanRepaymentModeMapping> DefaultSpec()
        {
            Specification<LoanRepaymentModeMapping> specification = new TrueSpecification<LoanRepaymentModeMapping>();

            return specification;
        }

        /// <summary>
        /// LoanRepaymentModeMappings with the specific LoanRepaymentModeId.
        /// </summary>
        /// <param name="loanRepaymentModeId"></param>
        /// <returns></returns>
        public static ISpecification<LoanRepaymentModeMapping> LoanRepaymentModeMappingWithLoanRepaymentModeId(Guid loanRepaymentModeId)
        {
            // Matches on the mode only, so it returns that mode's mappings for every employer and
            // loan product.
            ISpecification<LoanRepaymentModeMapping> loanRepaymentModeMappingSpec = new DirectSpecification<LoanRepaymentModeMapping>(x => x.LoanRepaymentModeId == loanRepaymentModeId);

            return loanRepaymentModeMappingSpec;
        }

        /// <summary>
        /// LoanRepaymentModeMappings with the specific LoanRepaymentModeId, EmployerId & LoanProductId.
        /// </summary>
        /// <param name="loanRepaymentModeId"></param>
        /// <param name="employerId"></param>
        /// <param name="loanProductId"></param>
        /// <returns></returns>
        public static ISpecification<LoanRepaymentModeMapping> LoanRepaymentModeMapping(Guid loanRepaymentModeId, Guid employerId, Guid loanProductId)
        {
            // All three ids must be equal. Since the factory does not look for an existing
            // mapping, more than one row can still match the same triple.
            ISpecification<LoanRepaymentModeMapping> loanRepaymentModeMappingSpec = new DirectSpecification<LoanRepaymentModeMapping>(x => x.LoanRepaymentModeId == loanRepaymentModeId && x.EmployerId == employerId && x.LoanProductId == loanProductId);

            return loanRepaymentModeMappingSpec;
        }

        /// <summary>
        /// LoanRepaymentModeMappings with the specific EmployerId & LoanProductId.
        /// </summary>
        /// <param name="employerId"></param>
        /// <param name="loanProductId"></param>
        /// <returns></returns>
        public static ISpecification<LoanRepaymentModeMapping> LoanRepaymentModeMappingWithEmployerIdAndLoanProductId(Guid employerId, Guid loanProductId)
        {
            // Leaves the mode out, so for one employer and loan product it returns mappings under
            // any repayment mode; for example, it returns two rows if that pair is mapped to two
            // modes.
            ISpecification<LoanRepaymentModeMapping> loanRepaymentModeMappingSpec = new DirectSpecification<LoanRepaymentModeMapping>(x => x.EmployerId == employerId && x.LoanProductId == loanProductId);

            return loanRepaymentModeMappingSpec;
        }
    }
}
