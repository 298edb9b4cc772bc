using System.Globalization;
using System.Linq;

namespace Infrastructure.Crosscutting.Framework.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Makes user text a PATINDEX pattern that finds it anywhere in a column: the wildcards
        /// it holds are escaped to match themselves, and the whole is wrapped in '%'.
        /// </summary>
        public static string SanitizePatIndexInput(this string text)
        {
            return "%" + text.Trim().Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%";
        }

        /// <summary>
        /// Keeps only the digits of the text: "M-0042" gives "0042".
        /// </summary>
        public static string ExtractNumbers(this string text)
        {
            return new string(text.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Removes punctuation but the current culture's decimal separator, so the result still
        /// parses as the number it shows: "1,234" gives "1234" and "12,500.50" gives "12500.50".
        /// </summary>
        public static string StripPunctuation(this string text)
        {
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return new string(text.Where(c => !char.IsPunctuation(c) || decimalSeparator.Contains(c)).ToArray());
        }

        /// <summary>
        /// Reduces a full account number, written branch-serial-product ("001-000123-01"), to
        /// its serial part ("000123"); the '%' that SanitizePatIndexInput wraps text in stays
        /// around it. Text with fewer parts is returned as given.
        /// </summary>
        public static string ExtactAccountNumber(this string text)
        {
            var parts = text.Trim('%').Split('-');

            return parts.Length < 3 ? text : text.StartsWith("%") ? "%" + parts[1] + "%" : parts[1];
        }

        public static string ToTitleCase(this string text)
        {
            return text == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
        }
    }
}
