/*
 * Creates the link between a revenue tax and a levy, with a new identity and a local-time creation
 * date; it does not check the ids.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueWithholdingTaxAgg
{
    public static class RevenueWithholdingTaxFactory
    {
        public static RevenueWithholdingTax CreateRevenueWithholdingTax(Guid revenueTaxId, Guid levyId)
        {
            var revenueWithholdingTax = new RevenueWithholdingTax();

            revenueWithholdingTax.GenerateNewIdentity();
            revenueWithholdingTax.RevenueTaxId = revenueTaxId;
            revenueWithholdingTax.LevyId = levyId;

            revenueWithholdingTax.CreatedDate = DateTime.Now;

            return revenueWithholdingTax;
        }
    }
}
