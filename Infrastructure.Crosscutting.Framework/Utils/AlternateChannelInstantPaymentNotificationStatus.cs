/*
 * One member, NotNotified, which is numbered 0 and is also the default.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum AlternateChannelInstantPaymentNotificationStatus
    {
        NotNotified
    }
}
