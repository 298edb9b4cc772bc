/*
 * Specifications over revenue-tax-to-levy links: match all, or only those for one revenue tax.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueWithholdingTaxAgg
{
    public static class RevenueWithholdingTaxSpecifications
    {
        public static Specification<RevenueWithholdingTax> DefaultSpec()
        {
            return new TrueSpecification<RevenueWithholdingTax>();
        }

        public static ISpecification<RevenueWithholdingTax> RevenueWithholdingTaxWithRevenueTaxId(Guid revenueTaxId)
        {
            Specification<RevenueWithholdingTax> spec = new TrueSpecification<RevenueWithholdingTax>();

            // Guid.Empty skips the filter, so passing it returns links for every revenue tax.
            if (revenueTaxId != Guid.Empty)
            {
                spec &= new DirectSpecification<RevenueWithholdingTax>(x => x.RevenueTaxId == revenueTaxId);
            }

            return spec;
        }
    }
}
