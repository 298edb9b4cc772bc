/*
 * A single-member enumeration; Active is 0 and so is the default value.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum AccruedInterestBatchStatus
    {
        Active
    }
}
