namespace Infrastructure.Crosscutting.Framework.Utils
{
    /// <summary>
    /// A period starts unreconciled, the default 0.
    /// </summary>
    public enum ReconciliationStatus
    {
        Unreconciled,
        Reconciled
    }
}
