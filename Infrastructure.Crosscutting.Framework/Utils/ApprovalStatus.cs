namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum ApprovalStatus
    {
        Authorized
    }
}
