/*
 * Creates a RevenueTax with a new identity, the given rate and description, and a local-time
 * creation date.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueTaxAgg
{
    public static class RevenueTaxFactory
    {
        public static RevenueTax CreateRevenueTax(string description, double taxRate, int roundingType)
        {
            var revenueTax = new RevenueTax();

            revenueTax.GenerateNewIdentity();
            revenueTax.Description = description;
            revenueTax.TaxRate = taxRate;
            // The rounding type is narrowed from int to byte without a range check.
            revenueTax.RoundingType = (byte)roundingType;
            revenueTax.CreatedDate = DateTime.Now;

            return revenueTax;
        }
    }
}
