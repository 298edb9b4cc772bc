namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum Status
    {
        Authorized,
        Completed,
        PendingPosting
    }
}
