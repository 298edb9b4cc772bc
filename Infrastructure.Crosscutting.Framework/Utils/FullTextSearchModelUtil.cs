namespace Infrastructure.Crosscutting.Framework.Utils
{
    /// <summary>
    /// Marks search text as a full-text search, so that the data layer turns the substring test
    /// that carries it into SQL Server's CONTAINS or FREETEXT predicate on that column. The "All"
    /// forms search every full-text column of the row, as CONTAINS(*, ...) and FREETEXT(*, ...) do.
    /// </summary>
    public static class FullTextSearchModelUtil
    {
        public const string ContainsPrefix = "-FTS-CONTAINS-";

        public const string ContainsAllPrefix = "-FTS-CONTAINS-ALL-";

        public const string FreeTextPrefix = "-FTS-FREETEXT-";

        public const string FreeTextAllPrefix = "-FTS-FREETEXT-ALL-";

        public static string Contains(string text)
        {
            return ContainsPrefix + text;
        }

        public static string ContainsAll(string text)
        {
            return ContainsAllPrefix + text;
        }

        public static string FreeText(string text)
        {
            return FreeTextPrefix + text;
        }

        public static string FreeTextAll(string text)
        {
            return FreeTextAllPrefix + text;
        }
    }
}
