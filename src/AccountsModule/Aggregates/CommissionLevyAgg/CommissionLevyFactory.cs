using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionLevyAgg
{
    /// <summary>
    /// Class CommissionLevyFactory.
    /// </summary>
    public static class CommissionLevyFactory
    {
        /// <summary>
        /// Creates the commission levy.
        /// </summary>
        /// <param name="commissionId">The commission identifier.</param>
        /// <param name="levyId">The levy identifier.</param>
        /// <returns>CommissionLevy.</returns>
        public static CommissionLevy CreateCommissionLevy(Guid commissionId, Guid levyId)
        {
            // Links a commission to a levy. Neither id is checked, and a duplicate pair would get
            // a fresh identity.
            var commissionLevy = new CommissionLevy();
            commissionLevy.GenerateNewIdentity();
            commissionLevy.CommissionId = commissionId;
            commissionLevy.LevyId       = levyId;
            commissionLevy.CreatedDate  = DateTime.Now;
            return commissionLevy;
        }
    }
}
