/*
 * Creates a loan product exemption with a new identity, its loan product key, a description and a
 * creation time. IsLocked is left at false.
 */
using System;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionAgg
{
    public static class LoanProductExemptionFactory
    {
        /// <summary>
        /// Create new LoanProductExemption
        /// </summary>
        /// <param name="loanProductId"></param>
        /// <param name="description"></param>
        public static LoanProductExemption CreateLoanProductExemption(Guid loanProductId, string description)
        {
            LoanProductExemption loanProductExemption = new LoanProductExemption();
            // The identity is generated first, so the returned exemption already has an Id.
            loanProductExemption.GenerateNewIdentity();

            loanProductExemption.LoanProductId = loanProductId;
            loanProductExemption.Description = description;

            // Creation time is the local clock.
            loanProductExemption.CreatedDate = DateTime.Now;

            return loanProductExemption;
        }
    }
}
