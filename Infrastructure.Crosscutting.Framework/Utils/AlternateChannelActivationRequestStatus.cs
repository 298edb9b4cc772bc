/*
 * Four request states, numbered 0 to 3 in declaration order; Initialized is 0, the default.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum AlternateChannelActivationRequestStatus
    {
        Initialized,
        PostApprovalFailed,
        PreApprovalFailed,
        Success
    }
}
