/*
 * Two members: CreatedDate is 0, the default, and ValueDate is 1.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum TransactionDateFilter
    {
        CreatedDate,
        ValueDate
    }
}
