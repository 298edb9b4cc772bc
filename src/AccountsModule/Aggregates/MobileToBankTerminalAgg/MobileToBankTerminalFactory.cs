/*
 * Creates a MobileToBankTerminal with a new identity, the given links and codes, and a local-time
 * creation date; the match and tracking flags are left at their defaults.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalAgg
{
    public static class MobileToBankTerminalFactory
    {
        public static MobileToBankTerminal CreateMobileToBankTerminal(Guid chartOfAccountId, Guid? payrollNumberTypeId, string description, string businessShortCode, string billRefNumberPrefix, int collectionAccountPadding)
        {
            var mobileToBankTerminal = new MobileToBankTerminal();

            mobileToBankTerminal.GenerateNewIdentity();
            mobileToBankTerminal.ChartOfAccountId = chartOfAccountId;
            // Both null and Guid.Empty become null, so this factory stores "no payroll number
            // type" in one way only.
            mobileToBankTerminal.PayrollNumberTypeId = payrollNumberTypeId != null && payrollNumberTypeId != Guid.Empty ? payrollNumberTypeId : null;
            mobileToBankTerminal.Description = description;
            mobileToBankTerminal.BusinessShortCode = businessShortCode;
            mobileToBankTerminal.BillRefNumberPrefix = billRefNumberPrefix;
            // The padding value is stored without a range check.
            mobileToBankTerminal.CollectionAccountPadding = collectionAccountPadding;

            mobileToBankTerminal.CreatedDate = DateTime.Now;

            return mobileToBankTerminal;
        }
    }
}
