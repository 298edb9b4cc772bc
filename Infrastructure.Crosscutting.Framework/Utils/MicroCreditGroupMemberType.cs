/*
 * Two members: ExistingCustomer is 0, the default, and NewCustomer is 1.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum MicroCreditGroupMemberType
    {
        ExistingCustomer,
        NewCustomer
    }
}
