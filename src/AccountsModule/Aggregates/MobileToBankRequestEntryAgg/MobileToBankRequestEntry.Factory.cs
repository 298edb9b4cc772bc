/*
 * Creates one entry of a mobile-to-bank request, recording an apportioned amount and optional
 * links to a customer account, a chart of account and a collection. It assigns a new identity and
 * a local creation time.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankRequestEntryAgg
{
    public static class MobileToBankRequestEntryFactory
    {
        /// <summary>
        /// Factory method for MobileToBankRequestEntry
        /// </summary>
        public static MobileToBankRequestEntry CreateMobileToBankRequestEntry(Guid mobileToBankRequestId,
            Guid? customerAccountId,
            Guid? chartOfAccountId,
            Guid? mobileToBankCollectionId,
            int apportionTo,
            int apportionedComponent,
            decimal apportionedAmount,
            string remarks)
        {
            // MobileToBankRequestId is set in the initializer and again below to the same value.
            var instance = new MobileToBankRequestEntry { MobileToBankRequestId = mobileToBankRequestId };
            instance.GenerateNewIdentity();

            instance.MobileToBankRequestId = mobileToBankRequestId;
            // The same normalization applies to each of the three keys: null or Guid.Empty gives
            // null, and any other id is kept.
            instance.CustomerAccountId = customerAccountId == null ? (Guid?)null : (customerAccountId == Guid.Empty ? (Guid?)null : customerAccountId);
            instance.ChartOfAccountId = chartOfAccountId == null ? (Guid?)null : (chartOfAccountId == Guid.Empty ? (Guid?)null : chartOfAccountId);
            instance.MobileToBankCollectionId = mobileToBankCollectionId == null ? (Guid?)null : (mobileToBankCollectionId == Guid.Empty ? (Guid?)null : mobileToBankCollectionId);
            // Both apportion ints are narrowed to byte, unchecked by default: 256 becomes 0 and -1
            // becomes 255.
            instance.ApportionTo = (byte)apportionTo;
            instance.ApportionedComponent = (byte)apportionedComponent;
            instance.ApportionedAmount = apportionedAmount;
            instance.Remarks = remarks;
            instance.CreatedDate = DateTime.Now;

            // Status is not assigned here, so a new entry has Status 0; that is the value the
            // status-filtered specification must be given to find it.
            return instance;
        }

    }
}
