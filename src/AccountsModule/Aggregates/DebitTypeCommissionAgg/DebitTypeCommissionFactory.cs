/*
 * Builds a new DebitTypeCommission link with a fresh identity, the given debit type and commission
 * ids, and a local-time CreatedDate from DateTime.Now.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeCommissionAgg
{
    public static class DebitTypeCommissionFactory
    {
        public static DebitTypeCommission CreateDebitTypeCommission(Guid debitTypeId, Guid commissionId)
        {
            var item = new DebitTypeCommission();
            item.GenerateNewIdentity();
            item.DebitTypeId = debitTypeId;
            item.CommissionId = commissionId;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
