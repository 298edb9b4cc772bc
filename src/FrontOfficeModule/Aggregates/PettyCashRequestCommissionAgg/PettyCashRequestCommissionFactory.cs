/*
 * Creates a PettyCashRequestCommission link with a new identity, the given petty cash request and
 * commission ids, and a CreatedDate from DateTime.Now. It checks neither the ids nor duplicates,
 * so calling it twice gives two separate links.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestCommissionAgg
{
    public static class PettyCashRequestCommissionFactory
    {
        public static PettyCashRequestCommission CreatePettyCashRequestCommission(Guid pettyCashRequestId, Guid commissionId)
        {
            var pettyCashRequestCommission = new PettyCashRequestCommission();
            pettyCashRequestCommission.GenerateNewIdentity();

            pettyCashRequestCommission.PettyCashRequestId = pettyCashRequestId;
           
            pettyCashRequestCommission.CommissionId = commissionId;

            pettyCashRequestCommission.CreatedDate = DateTime.Now;

            return pettyCashRequestCommission;
        }
    }
}
