/*
 * Creates a mobile-to-bank collection for a customer account with a new identity and a local
 * creation time, and normalizes the optional terminal key.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankCollectionAgg
{
    public static class MobileToBankCollectionFactory
    {
        /// <summary>
        /// Factory method for MobileToBankCollection
        /// </summary>
        public static MobileToBankCollection CreateMobileToBankCollection(Guid customerAccountId, Guid? mobileToBankTerminalId, string description, string reference, Address address)
        {
            // CustomerAccountId is set both in the initializer and again below; the two
            // assignments give the same value.
            var instance = new MobileToBankCollection { CustomerAccountId = customerAccountId };
            instance.GenerateNewIdentity();

            instance.CustomerAccountId = customerAccountId;
            // Both null and Guid.Empty become null, so an empty terminal id from a caller is
            // stored as no terminal at all.
            instance.MobileToBankTerminalId = mobileToBankTerminalId == null ? (Guid?)null : (mobileToBankTerminalId == Guid.Empty ? (Guid?)null : mobileToBankTerminalId);
            instance.Description = description;
            instance.Reference = reference;
            instance.Address = address;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }

    }

}
