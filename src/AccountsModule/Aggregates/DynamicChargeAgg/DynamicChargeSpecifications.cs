/*
 * Builds filters for dynamic charges, and the only search is a substring match on Description.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeAgg
{
    public static class DynamicChargeSpecifications
    {
        public static Specification<DynamicCharge> DefaultSpec()
        {
            return new TrueSpecification<DynamicCharge>();
        }

        public static Specification<DynamicCharge> DynamicChargeFullText(String text)
        {
            Specification<DynamicCharge> specification = DynamicChargeSpecifications.DefaultSpec();
            // Blank text keeps the match-everything default, so every dynamic charge is returned.
            if (!String.IsNullOrWhiteSpace(text))
            {
                var spec1 =
                    new DirectSpecification<DynamicCharge>(
                        c => c.Description.Contains(text));

                // The single Description clause is ANDed onto the always-true base, so it alone
                // decides the match.
                specification = specification & spec1;
            }

            return specification;
        }
    }
}
