/*
 * Creates a CreditTypeCommission from the two ids, copied without an empty check. It stamps the
 * local creation time and assigns a new identity before returning the link.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeCommissionAgg
{
    using System;

    public static class CreditTypeCommissionFactory
    {
        public static CreditTypeCommission CreateCreditTypeCommission(Guid creditTypeId, Guid commissionId)
        {
            var creditTypeCommission = new CreditTypeCommission()
            {
                CreditTypeId = creditTypeId,
                CommissionId = commissionId,
                CreatedDate = DateTime.Now
            };

            creditTypeCommission.GenerateNewIdentity();

            return creditTypeCommission;
        }
    }
}
