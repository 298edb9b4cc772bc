/*
 * Creates an InsuranceProduct: generates its identity, copies the type key, account key and
 * description, and stamps CreatedDate with local time from DateTime.Now. Navigation properties are
 * left unassigned; no argument is validated.
 */
using System;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceProductAgg
{
    public static class InsuranceProductFactory
    {
        public static InsuranceProduct CreateInsuranceProduct(Guid insuranceTypeId, Guid chartOfAccountId, string description)
        {
            var insuranceProduct = new InsuranceProduct();
            insuranceProduct.GenerateNewIdentity();

            insuranceProduct.InsuranceTypeId = insuranceTypeId;
            insuranceProduct.ChartOfAccountId = chartOfAccountId;
            insuranceProduct.Description = description;
            insuranceProduct.CreatedDate = DateTime.Now;

            return insuranceProduct;
        }
    }
}
