/*
 * Builds Specification<BankToBankRequest> filters for querying requests. The three search builders
 * share one shape: the end date is adjusted, a base predicate on the inclusive creation date range
 * is built, with optional status and record status checks, and then at most one text condition is
 * chosen by the filter code and combined with &=. The last builder limits rows by age in days.
 * Several predicates call System.Data.Entity.SqlServer.SqlFunctions, which only work when
 * translated by LINQ to Entities, so these specs must be applied to an Entity Framework query
 * rather than evaluated in memory.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using System;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestAgg
{
    /// <summary>
    /// BankToBankRequest specifications
    /// </summary>
    public static class BankToBankRequestSpecifications
    {
        /// <summary>
        /// This spec will always return a True expression.
        /// </summary>
        public static Specification<BankToBankRequest> DefaultSpec()
        {
            // Matches every row; it serves as the unfiltered starting point.
            return new TrueSpecification<BankToBankRequest>();
        }

        /// <summary>
        /// Spec that accept searchDate range
        /// <summary>
        public static Specification<BankToBankRequest> BankToBankRequestWithStatus(int status, DateTime startDate, DateTime endDate, string text, int bankToBankRequestFilter)
        {
            // The adjusted value, not the raw argument, becomes the inclusive upper bound below.
            endDate = Infrastructure.Crosscutting.Framework.Utils.UberUtil.AdjustTimeSpan(endDate);
            // Both date bounds are inclusive and the status must match exactly; this condition
            // applies whether or not search text is given.
            Specification<BankToBankRequest> baseSpec = new DirectSpecification<BankToBankRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            // Null, empty or whitespace text adds no further condition, leaving only the date and
            // status filter.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitized once here, and the lambdas below capture this sanitized
                // value as their PatIndex pattern.
                text = Infrastructure.Crosscutting.Framework.Extensions.StringExtensions.SanitizePatIndexInput(text);
                // The int is cast to the enum without a range check, so an unrecognized code falls
                // through to the default branch.
                switch ((BankToBankRequestFilter)bankToBankRequestFilter)
                {
                    case BankToBankRequestFilter.TransactionReferenceCode:
                        // PatIndex returns the 1-based position of the first match and 0 when
                        // there is none, so > 0 keeps only rows whose column matches the pattern.
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.TransactionReferenceCode) > 0);
                        break;

                    case BankToBankRequestFilter.DocumentReferenceNumber:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.DocumentReferenceNumber) > 0);
                        break;

                    case BankToBankRequestFilter.BankCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.BankCode) > 0);
                        break;

                    case BankToBankRequestFilter.BranchCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.BranchCode) > 0);
                        break;

                    case BankToBankRequestFilter.TotalValueAmount:
                        decimal totalValue;
                        // Punctuation is stripped before parsing with the current culture. If
                        // parsing fails, for example with text "abc", no amount condition is added
                        // and the search quietly returns everything in the date and status range.
                        if (decimal.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out totalValue))
                        {
                            // This is an exact decimal equality, not a range or partial match.
                            baseSpec &= new DirectSpecification<BankToBankRequest>(x => x.TotalAmount == totalValue);
                        }
                        break;
                    case BankToBankRequestFilter.SerialNumber:
                        int serialNumber;
                        // Same fallback as the amount case: unparsable text, or a number beyond
                        // the int range, adds no serial number condition.
                        if (int.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serialNumber))
                        {
                            baseSpec &= new DirectSpecification<BankToBankRequest>(x => x.SerialNumber == serialNumber);
                        }
                        break;

                    case BankToBankRequestFilter.Remarks:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;

                    case BankToBankRequestFilter.CreatedBy:
                    // CreatedBy, ReferenceNumber and any unlisted code all search the related
                    // ChartOfAccount's AccountName, not a column on the request itself.
                    case BankToBankRequestFilter.ReferenceNumber:
                    default:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                }
            }

            // Callers get at most two combined conditions: the base predicate and one text
            // condition.
            return baseSpec;
        }

        /// <summary>
        /// Mirrors BankToBankRequestWithStatus, with the base predicate also requiring an exact
        /// RecordStatus match. Changes to the text branches need to be made in all three builders.
        /// </summary>
        public static Specification<BankToBankRequest> BankToBankRequestWithStatusAndRecordStatus(int status, int recordStatus, DateTime startDate, DateTime endDate, string text, int bankToBankRequestFilter)
        {
            // As in the other builders, the adjusted end date is the inclusive upper bound.
            endDate = Infrastructure.Crosscutting.Framework.Utils.UberUtil.AdjustTimeSpan(endDate);

            // All four conditions must hold; text filtering can only narrow this further.
            Specification<BankToBankRequest> baseSpec = new DirectSpecification<BankToBankRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status && x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The sanitized text is what the PatIndex lambdas below capture.
                text = Infrastructure.Crosscutting.Framework.Extensions.StringExtensions.SanitizePatIndexInput(text);
                // Unknown codes take the default branch and search the account name.
                switch ((BankToBankRequestFilter)bankToBankRequestFilter)
                {
                    case BankToBankRequestFilter.TransactionReferenceCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.TransactionReferenceCode) > 0);
                        break;

                    case BankToBankRequestFilter.DocumentReferenceNumber:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.DocumentReferenceNumber) > 0);
                        break;

                    case BankToBankRequestFilter.BankCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.BankCode) > 0);
                        break;

                    case BankToBankRequestFilter.BranchCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.BranchCode) > 0);
                        break;

                    case BankToBankRequestFilter.TotalValueAmount:
                        decimal totalValue;
                        // An unparsable amount adds nothing, so the result is bounded only by the
                        // base predicate.
                        if (decimal.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out totalValue))
                        {
                            baseSpec &= new DirectSpecification<BankToBankRequest>(x => x.TotalAmount == totalValue);
                        }
                        break;
                    case BankToBankRequestFilter.SerialNumber:
                        int serialNumber;
                        // Text that doesn't parse to an int adds no serial number condition.
                        if (int.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serialNumber))
                        {
                            baseSpec &= new DirectSpecification<BankToBankRequest>(x => x.SerialNumber == serialNumber);
                        }
                        break;

                    case BankToBankRequestFilter.Remarks:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;

                    case BankToBankRequestFilter.CreatedBy:
                    case BankToBankRequestFilter.ReferenceNumber:
                    default:
                        // CreatedBy, ReferenceNumber and the default case all match against
                        // ChartOfAccount.AccountName.
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                }
            }

            // The combined spec is returned unevaluated, so it takes effect only when applied to
            // an Entity Framework query.
            return baseSpec;
        }

        /// <summary>
        /// Same text handling as the other builders, but the base predicate has only the date
        /// range, so every status and record status is included.
        /// </summary>
        public static Specification<BankToBankRequest> BankToBankRequestWithDateRangeAndFullText(DateTime startDate, DateTime endDate, string text, int bankToBankRequestFilter)
        {
            endDate = Infrastructure.Crosscutting.Framework.Utils.UberUtil.AdjustTimeSpan(endDate);

            // Inclusive on both ends, using the adjusted end date.
            Specification<BankToBankRequest> baseSpec = new DirectSpecification<BankToBankRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitized once, then captured by the PatIndex lambdas.
                text = Infrastructure.Crosscutting.Framework.Extensions.StringExtensions.SanitizePatIndexInput(text);
                switch ((BankToBankRequestFilter)bankToBankRequestFilter)
                {
                    case BankToBankRequestFilter.TransactionReferenceCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.TransactionReferenceCode) > 0);
                        break;

                    case BankToBankRequestFilter.DocumentReferenceNumber:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.DocumentReferenceNumber) > 0);
                        break;

                    case BankToBankRequestFilter.BankCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.BankCode) > 0);
                        break;

                    case BankToBankRequestFilter.BranchCode:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.BranchCode) > 0);
                        break;

                    case BankToBankRequestFilter.TotalValueAmount:
                        decimal totalValue;
                        // If parsing fails, no amount condition is added.
                        if (decimal.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out totalValue))
                        {
                            baseSpec &= new DirectSpecification<BankToBankRequest>(x => x.TotalAmount == totalValue);
                        }
                        break;
                    case BankToBankRequestFilter.SerialNumber:
                        int serialNumber;
                        // Unparsable text or an out-of-range number adds no serial number
                        // condition.
                        if (int.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serialNumber))
                        {
                            baseSpec &= new DirectSpecification<BankToBankRequest>(x => x.SerialNumber == serialNumber);
                        }
                        break;

                    case BankToBankRequestFilter.Remarks:
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;

                    case BankToBankRequestFilter.CreatedBy:
                    case BankToBankRequestFilter.ReferenceNumber:
                    default:
                        // The fallback for CreatedBy, ReferenceNumber and unknown codes searches
                        // the account name.
                        baseSpec &= new DirectSpecification<BankToBankRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                }
            }

            return baseSpec;
        }

        /// <summary>
        /// The call of this filter is to reduce the complexity on the DB query.
        /// It returns BankToBankRequest that was generated at most the daysCap ago in relation to the Today date.
        /// Also, it returns BankToBankRequest whose status is 1 or 2 and whose record status is 2.
        /// </summary>
        /// <param name="daysCap"></param>
        /// <returns></returns>
        public static Specification<BankToBankRequest> QueableBankToBankRequest(int daysCap)
        {
            // DateDiff("DD", ...) counts calendar-day boundaries against the database server's
            // GETDATE(), not the application clock. A request created at 23:59 yesterday gives 1
            // at 00:01 today, and a daysCap of 0 keeps only rows created today by the server's
            // date. Rows dated in the future give a negative difference and still pass. Status
            // must be 1 or 2, and RecordStatus must be 2.
            return new DirectSpecification<BankToBankRequest>(x => System.Data.Entity.SqlServer.SqlFunctions.DateDiff("DD", x.CreatedDate, System.Data.Entity.SqlServer.SqlFunctions.GetDate()) <= daysCap && (x.Status == 1 || x.Status == 2)
                                                                                                                                   && x.RecordStatus == 2);
        }

    }
}
