/*
 * Entity for a debit card issued against one customer account and optionally tied to an alternate
 * channel service enquiry, carrying card type, network, number, validity window, daily limit,
 * remarks and status.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelServiceEnquiryAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;
using System;
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitCardRegisterAgg
{
    public class DebitCardRegister : Entity
    {
        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        /// <summary>
        /// Null when no enquiry is linked; the factory turns Guid.Empty into null before it gets
        /// here.
        /// </summary>
        public Guid? AlternateChannelServiceEnquiryId { get; set; }

        public virtual AlternateChannelServiceEnquiry AlternateChannelServiceEnquiry { get; private set; }

        public System.Int16 CardType { get; set; }

        public System.Byte IssuingNetwork { get; set; }

        public System.String PrimaryAccountNumber { get; set; }

        public System.DateTime ValidFrom { get; set; }

        public System.DateTime Expires { get; set; }

        public System.Decimal DailyLimit { get; set; }

        public System.String Remarks { get; set; }

        /// <summary>
        /// The card type and number lookup in DebitCardRegisterSpecifications leaves out rows with
        /// Status 3, so this value decides whether that lookup finds a card.
        /// </summary>
        public System.Byte Status { get; set; }
    }
}
