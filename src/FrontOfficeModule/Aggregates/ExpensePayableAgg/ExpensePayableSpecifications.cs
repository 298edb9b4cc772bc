/*
 * Builds specifications for searching expense payables: a match-all spec, a search by status and
 * creation date range, and the same search without the status condition. In both searches,
 * optional text is matched by substring against CreatedBy, Remarks and DocumentReferenceNumber.
 * When the text with punctuation stripped parses as an int, it is also matched against
 * VoucherNumber. These alternatives are ORed together and then ANDed onto the date filter, or the
 * date and status filter.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;
using System.Data.Entity;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableAgg
{
    public static class ExpensePayableSpecifications
    {
        public static Specification<ExpensePayable> DefaultSpec()
        {
            Specification<ExpensePayable> spec = new TrueSpecification<ExpensePayable>();
            return spec;
        }

        public static Specification<ExpensePayable> ExpensePayablesWithStatus(int status, DateTime startDate, DateTime endDate, string text)
        {
            // endDate is replaced by AdjustTimeSpan's result before it becomes the inclusive upper
            // bound on CreatedDate. startDate is used unchanged and is inclusive.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<ExpensePayable> spec = new DirectSpecification<ExpensePayable>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            // Null or whitespace-only text skips every text clause, leaving only the date range
            // and status.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text clauses become SQL LIKE, so a null column never matches.
                Specification<ExpensePayable> createdBySpecification = new DirectSpecification<ExpensePayable>(c => c.CreatedBy.Contains(text));
                Specification<ExpensePayable> remarksSpecification = new DirectSpecification<ExpensePayable>(c => c.Remarks.Contains(text));
                Specification<ExpensePayable> documentReferenceSpec = new DirectSpecification<ExpensePayable>(c => c.DocumentReferenceNumber.Contains(text));
                Specification<ExpensePayable> textSpecification = createdBySpecification | remarksSpecification | documentReferenceSpec;

                int number = 0;
                // Stripping punctuation affects only the parse; the substring clauses still search
                // for the original text. Text such as "3000000000" exceeds int.MaxValue, so
                // TryParse fails and no VoucherNumber clause is added.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    Specification<ExpensePayable> numberSpecification = new DirectSpecification<ExpensePayable>(x => x.VoucherNumber == number);
                    // A payable whose VoucherNumber equals the parsed number matches without a
                    // text match, but the date range and status conditions still apply.
                    textSpecification |= numberSpecification;
                }

                spec &= textSpecification;
            }
            return spec;
        }

        /// <summary>
        /// Same as ExpensePayablesWithStatus without the status condition. The VoucherNumber match
        /// still keeps the date range.
        /// </summary>
        public static ISpecification<ExpensePayable> ExpensePayableWithDateRangeAndFullText(DateTime startDate, DateTime endDate, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // Without a status condition, payables of every status inside the date range are
            // candidates.
            Specification<ExpensePayable> spec = new DirectSpecification<ExpensePayable>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<ExpensePayable> createdBySpecification = new DirectSpecification<ExpensePayable>(c => c.CreatedBy.Contains(text));
                Specification<ExpensePayable> remarksSpecification = new DirectSpecification<ExpensePayable>(c => c.Remarks.Contains(text));
                Specification<ExpensePayable> documentReferenceSpec = new DirectSpecification<ExpensePayable>(c => c.DocumentReferenceNumber.Contains(text));
                Specification<ExpensePayable> textSpecification = createdBySpecification | remarksSpecification | documentReferenceSpec;

                int number = 0;
                // The same parse rule applies: non-numeric or overflowing text adds no
                // VoucherNumber clause.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    Specification<ExpensePayable> numberSpecification = new DirectSpecification<ExpensePayable>(x => x.VoucherNumber == number);
                    textSpecification |= numberSpecification;
                }

                spec &= textSpecification;
            }
            return spec;
        }
    }
}
