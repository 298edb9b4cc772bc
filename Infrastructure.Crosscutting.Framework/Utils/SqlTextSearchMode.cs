/*
 * Ten search modes numbered 0 to 9 in declaration order; the example passes Like, value 7, as an
 * int.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum SqlTextSearchMode
    {
        Contains,
        ContainsFullText,
        FreeText,
        FreeTextFullText,
        FullTextSearchContains,
        FullTextSearchFreeText,
        FullTextSearchModel,
        Like,
        PatIndex,
        Simple
    }
}
