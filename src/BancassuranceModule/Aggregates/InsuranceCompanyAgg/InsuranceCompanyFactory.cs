/*
 * Builds a new InsuranceCompany: identity is generated first, then the given account id,
 * description and address are copied, and CreatedDate is stamped with local time via DateTime.Now.
 * The ChartOfAccount navigation is left unset.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceCompanyAgg
{
    public class InsuranceCompanyFactory
    {
        public static InsuranceCompany CreateInsuranceCompany(Guid chartOfAccountId, string description, Address address)
        {
            var item = new InsuranceCompany();
            item.GenerateNewIdentity();

            item.ChartOfAccountId = chartOfAccountId;
            item.Description = description;
            item.Address = address;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
