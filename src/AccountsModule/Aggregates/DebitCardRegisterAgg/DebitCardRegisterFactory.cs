/*
 * Creates a debit card register entry from raw values: it turns an empty enquiry link into null,
 * narrows the numeric codes to the entity's types, then assigns a new identity and a local
 * CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitCardRegisterAgg
{
    public static class DebitCardRegisterFactory
    {
        public static DebitCardRegister CreateDebitCardRegister(Guid customerAccountId, Guid? alternateChannelServiceEnquiryId, int cardType
            , int issuingNetwork, string primaryAccountNumber, DateTime validFrom, DateTime expires, decimal dailyLimit)
        {
            var item = new DebitCardRegister
            {
                CustomerAccountId = customerAccountId,
                AlternateChannelServiceEnquiryId = (alternateChannelServiceEnquiryId.HasValue &&
                    alternateChannelServiceEnquiryId != Guid.Empty) ? alternateChannelServiceEnquiryId : null,
                CardType = (System.Int16)cardType,
                IssuingNetwork = (System.Byte)issuingNetwork,
                PrimaryAccountNumber = primaryAccountNumber,
                ValidFrom = validFrom,
                Expires = expires,
                DailyLimit = dailyLimit
            };

            item.GenerateNewIdentity();

            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
