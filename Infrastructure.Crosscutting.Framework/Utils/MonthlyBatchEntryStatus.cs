/*
 * One member, Queued, which is numbered 0 and is also the default.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum MonthlyBatchEntryStatus
    {
        Queued
    }
}
