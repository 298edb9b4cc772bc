namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum ReconciliationStatus
    {
        Reconciled,
        Unreconciled
    }
}
