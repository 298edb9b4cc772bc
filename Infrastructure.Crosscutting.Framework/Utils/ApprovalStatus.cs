namespace Infrastructure.Crosscutting.Framework.Utils
{
    /// <summary>
    /// Starts at 1, so a status column that a factory leaves at 0 is none of these.
    /// </summary>
    public enum ApprovalStatus
    {
        Authorized = 1
    }
}
