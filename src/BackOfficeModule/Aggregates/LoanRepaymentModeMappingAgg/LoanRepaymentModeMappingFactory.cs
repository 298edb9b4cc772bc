/*
 * Creates a LoanRepaymentModeMapping from a repayment mode id, an employer id and a loan product
 * id, stamps a local CreatedDate and assigns a new identity before returning it.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeMappingAgg
{
    public static class LoanRepaymentModeMappingFactory
    {
        /// <summary>
        /// Factory method for LoanRepaymentModeMapping.
        /// </summary>
        /// <returns></returns>
        public static LoanRepaymentModeMapping CreateLoanRepaymentModeMapping(Guid loanRepaymentModeId, Guid employerId, Guid loanProductId)
        {
            // No check is made here for an existing mapping with the same three ids.
            var loanRepaymentModeMapping = new LoanRepaymentModeMapping()
            {
                LoanRepaymentModeId = loanRepaymentModeId,
                EmployerId = employerId,
                LoanProductId = loanProductId,

                CreatedDate = DateTime.Now
            };

            // Generate new identity for entity.
            loanRepaymentModeMapping.GenerateNewIdentity();

            return loanRepaymentModeMapping;
        }
    }
}
