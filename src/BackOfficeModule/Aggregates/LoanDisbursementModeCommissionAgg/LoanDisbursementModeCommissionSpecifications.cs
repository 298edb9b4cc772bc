/*
 * Query specifications for mode-commission links: an accept-all default and a filter that returns
 * every commission link of one disbursement mode.
 */
#region

using System;
using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeCommissionAgg
{
    public static class LoanDisbursementModeCommissionSpecifications
    {
        public static Specification<LoanDisbursementModeCommission> DefaultSpec()
        {
            Specification<LoanDisbursementModeCommission> specification = new TrueSpecification<LoanDisbursementModeCommission>();

            //No default option seen here

            return specification;
        }

        /// <summary>
        /// Unlike DefaultSpec, this returns the ISpecification interface, so callers get only what
        /// that interface exposes.
        /// </summary>
        public static ISpecification<LoanDisbursementModeCommission> LoanDisbursementModeCommissionWithLoanDisbursementModeId(Guid loanDisbursementModeId)
        {
            ISpecification<LoanDisbursementModeCommission> spec =
                new DirectSpecification<LoanDisbursementModeCommission>(
                    x => x.LoanDisbursementModeId == loanDisbursementModeId);

            return spec;
        }
    }
}
