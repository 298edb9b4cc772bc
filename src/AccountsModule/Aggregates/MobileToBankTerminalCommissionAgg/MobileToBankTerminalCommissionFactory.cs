/*
 * Creates the link between a terminal and a commission, giving it a new identity and a local-time
 * creation date.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalCommissionAgg
{
    public static class MobileToBankTerminalCommissionFactory
    {
        public static MobileToBankTerminalCommission CreateMobileToBankTerminalCommission(Guid mobileToBankTerminalId, Guid commissionId)
        {
            var mobileToBankTerminalCommission = new MobileToBankTerminalCommission();

            // Nothing here checks for an existing link with the same pair of ids.
            mobileToBankTerminalCommission.GenerateNewIdentity();
            mobileToBankTerminalCommission.MobileToBankTerminalId = mobileToBankTerminalId;
            mobileToBankTerminalCommission.CommissionId = commissionId;

            mobileToBankTerminalCommission.CreatedDate = DateTime.Now;

            return mobileToBankTerminalCommission;
        }
    }
}
