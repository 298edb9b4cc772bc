/*
 * Eight selectors numbered 0 to 7 in declaration order.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum MobileToBankCollectionFilter
    {
        Addressee,
        Description,
        FirstName,
        LastName,
        Reference,
        Reference1,
        Reference2,
        Reference3
    }
}
