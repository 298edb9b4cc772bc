// Stands in for the Entity Framework data layer on SQL Server, for the example and tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace InMemoryDataLayer
{
    /// <summary>
    /// In-memory forms of the SQL Server functions and predicates that the specifications reach
    /// through Entity Framework, comparing text without regard to case as the default collation does.
    /// A null bool? result stands for SQL's UNKNOWN, which no row satisfies.
    /// </summary>
    public static class SqlServerFunctions
    {
        /// <summary>
        /// PATINDEX: the 1-based position of the first match of a LIKE pattern (%, _, [set], [^set],
        /// [a-z]) in the target, 0 when there is none, and null when either is null.
        /// </summary>
        public static int? PatIndex(string pattern, string target)
        {
            if (pattern == null || target == null)
            {
                return null;
            }

            var body = pattern.TrimStart('%');
            var leading = body.Length < pattern.Length;
            if (leading && body.Length == 0)
            {
                return 1;
            }

            for (var start = 0; start <= (leading ? target.Length : 0); start++)
            {
                if (Like(body, 0, target, start))
                {
                    return start + 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// DATEDIFF for the day parts (day, dd, d): the number of day boundaries crossed from start to
        /// end, and null when either is null. Other parts are not supported.
        /// </summary>
        public static int? DateDiff(string datePart, DateTime? startDate, DateTime? endDate)
        {
            switch ((datePart ?? string.Empty).ToLowerInvariant())
            {
                case "day":
                case "dd":
                case "d":
                    break;
                default:
                    throw new NotSupportedException("DATEDIFF datepart '" + datePart + "' has no in-memory stand-in.");
            }

            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            return (endDate.Value.Date - startDate.Value.Date).Days;
        }

        /// <summary>
        /// GETDATE: the local time of this machine, which stands in for the database server's clock.
        /// </summary>
        public static DateTime? GetDate()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// LIKE '%text%' without regard to case; null (UNKNOWN) when either is null.
        /// </summary>
        public static bool? TextContains(string column, string text)
        {
            return column == null || text == null ? (bool?)null : column.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// LIKE 'text%' without regard to case; null (UNKNOWN) when either is null.
        /// </summary>
        public static bool? TextStartsWith(string column, string text)
        {
            return column == null || text == null ? (bool?)null : column.StartsWith(text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// LIKE '%text' without regard to case; null (UNKNOWN) when either is null.
        /// </summary>
        public static bool? TextEndsWith(string column, string text)
        {
            return column == null || text == null ? (bool?)null : column.EndsWith(text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Equality without regard to case; two nulls are equal, as Entity Framework's C# null semantics make them.
        /// </summary>
        public static bool TextEquals(string left, string right)
        {
            return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Ordering without regard to case: -1, 0 or 1; null when either is null.
        /// </summary>
        public static int? TextCompare(string left, string right)
        {
            return left == null || right == null ? (int?)null : Math.Sign(string.Compare(left, right, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// CONTAINS(column, text): every word of the text occurs as a whole word in the column; null (UNKNOWN) for a null column.
        /// </summary>
        public static bool? FullTextContains(string column, string text)
        {
            var searchWords = Words(text);
            return column == null ? (bool?)null : searchWords.Count > 0 && searchWords.IsSubsetOf(Words(column));
        }

        /// <summary>
        /// FREETEXT(column, text): some word of the text occurs as a whole word in the column; null (UNKNOWN) for a null column.
        /// </summary>
        public static bool? FreeText(string column, string text)
        {
            return column == null ? (bool?)null : Words(text).Overlaps(Words(column));
        }

        /// <summary>
        /// CONTAINS(*, text): every word of the text occurs in some text column of the row; null for a null row.
        /// </summary>
        public static bool? FullTextContainsAll(object row, string text)
        {
            if (row == null)
            {
                return null;
            }

            var columns = TextColumns(row).Select(Words).ToList();
            var searchWords = Words(text);
            return searchWords.Count > 0 && searchWords.All(word => columns.Any(column => column.Contains(word)));
        }

        /// <summary>
        /// FREETEXT(*, text): some text column of the row holds some word of the text; null for a null row.
        /// </summary>
        public static bool? FreeTextAll(object row, string text)
        {
            var searchWords = Words(text);
            return row == null ? (bool?)null : TextColumns(row).Any(column => searchWords.Overlaps(Words(column)));
        }

        private static HashSet<string> Words(string text)
        {
            var words = Regex.Split(text ?? string.Empty, @"[^\p{L}\p{N}]+").Where(word => word.Length > 0);
            return new HashSet<string>(words, StringComparer.OrdinalIgnoreCase);
        }

        private static IEnumerable<string> TextColumns(object row)
        {
            return row.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.PropertyType == typeof(string) && property.CanRead && property.GetIndexParameters().Length == 0)
                .Select(property => (string)property.GetValue(row))
                .Where(value => value != null)
                .ToList();
        }

        private static bool Like(string pattern, int patternIndex, string text, int textIndex)
        {
            while (patternIndex < pattern.Length)
            {
                var token = pattern[patternIndex];
                if (token == '%')
                {
                    for (var rest = textIndex; rest <= text.Length; rest++)
                    {
                        if (Like(pattern, patternIndex + 1, text, rest))
                        {
                            return true;
                        }
                    }

                    return false;
                }

                if (textIndex >= text.Length)
                {
                    return false;
                }

                var close = token == '[' ? SetEnd(pattern, patternIndex) : -1;
                if (close > 0)
                {
                    if (!InSet(pattern, patternIndex + 1, close, text[textIndex]))
                    {
                        return false;
                    }

                    patternIndex = close + 1;
                }
                else if (token == '_' || SameLetter(token, text[textIndex]))
                {
                    patternIndex++;
                }
                else
                {
                    return false;
                }

                textIndex++;
            }

            return textIndex == text.Length;
        }

        private static int SetEnd(string pattern, int open)
        {
            // The first member may itself be ']', so the search for the closing bracket starts after it.
            var first = open + 1 < pattern.Length && pattern[open + 1] == '^' ? open + 2 : open + 1;
            return first + 1 <= pattern.Length ? pattern.IndexOf(']', first + 1) : -1;
        }

        private static bool InSet(string pattern, int start, int close, char character)
        {
            var negated = pattern[start] == '^';
            var found = false;
            for (var i = negated ? start + 1 : start; i < close; i++)
            {
                if (i + 2 < close && pattern[i + 1] == '-')
                {
                    var upper = char.ToUpperInvariant(character);
                    found |= upper >= char.ToUpperInvariant(pattern[i]) && upper <= char.ToUpperInvariant(pattern[i + 2]);
                    i += 2;
                }
                else
                {
                    found |= SameLetter(pattern[i], character);
                }
            }

            return found != negated;
        }

        private static bool SameLetter(char left, char right)
        {
            return char.ToUpperInvariant(left) == char.ToUpperInvariant(right);
        }
    }
}
