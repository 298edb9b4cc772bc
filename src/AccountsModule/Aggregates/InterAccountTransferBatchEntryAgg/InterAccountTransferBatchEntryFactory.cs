/*
 * Creates one transfer batch entry under a given batch, with a new identity and a local-time
 * CreatedDate. Each of the four optional account references is normalized so that both null and
 * Guid.Empty are stored as null. The apportioning codes are narrowed from int to Byte. The
 * descriptions, reference and amount are copied as given, and Status is not set here.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchEntryAgg
{
    public static class InterAccountTransferBatchEntryFactory
    {
        public static InterAccountTransferBatchEntry CreateInterAccountTransferBatchEntry(Guid interAccountTransferBatchId,
            Guid? customerAccountId, Guid? contraCustomerAccountId, Guid? chartOfAccountId, Guid? contraChartOfAccountId, int apportionFrom, int apportionTo,
            int apportionedComponent, decimal apportionedAmount, string primaryDescription, string secondaryDescription, string reference)
        {
            var interAccountTransferBatchEntry = new InterAccountTransferBatchEntry();
            interAccountTransferBatchEntry.GenerateNewIdentity();

            interAccountTransferBatchEntry.InterAccountTransferBatchId = interAccountTransferBatchId;
            // Guid.Empty is treated the same as null. For example, a caller passing Guid.Empty for
            // chartOfAccountId leaves ChartOfAccountId null, so the entry has no chart-of-account
            // link.
            interAccountTransferBatchEntry.CustomerAccountId = customerAccountId != null && customerAccountId != Guid.Empty ? customerAccountId : null;
            interAccountTransferBatchEntry.ContraCustomerAccountId = contraCustomerAccountId != null && contraCustomerAccountId != Guid.Empty ? contraCustomerAccountId : null;
            interAccountTransferBatchEntry.ChartOfAccountId = chartOfAccountId != null && chartOfAccountId != Guid.Empty ? chartOfAccountId : null;
            interAccountTransferBatchEntry.ContraChartOfAccountId = contraChartOfAccountId != null && contraChartOfAccountId != Guid.Empty ? contraChartOfAccountId : null;
            // Each int is cast to Byte without a range check; in an unchecked context 258 would be
            // stored as 2.
            interAccountTransferBatchEntry.ApportionFrom = (Byte)apportionFrom;
            interAccountTransferBatchEntry.ApportionTo = (Byte)apportionTo;
            interAccountTransferBatchEntry.ApportionedComponent = (Byte)apportionedComponent;
            interAccountTransferBatchEntry.ApportionedAmount = apportionedAmount;
            interAccountTransferBatchEntry.PrimaryDescription = primaryDescription;
            interAccountTransferBatchEntry.SecondaryDescription = secondaryDescription;
            interAccountTransferBatchEntry.Reference = reference;

            interAccountTransferBatchEntry.CreatedDate = DateTime.Now;

            return interAccountTransferBatchEntry;
        }
    }
}
