/*
 * Query specifications for dispatch notes: an unfiltered default, a text search over department
 * description or reference number, and a status-and-date-range search that also matches the
 * creator. Numeric text adds a reference-number match to the text alternatives instead of
 * replacing them.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteAgg
{
    public static class GoodsDispatchNoteSpecifications
    {
        public static Specification<GoodsDispatchNote> DefaultSpec()
        {
            Specification<GoodsDispatchNote> specification = new TrueSpecification<GoodsDispatchNote>();

            return specification;

        }

        public static Specification<GoodsDispatchNote> GoodsDispatchNoteFullText(string text)
        {
            Specification<GoodsDispatchNote> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Department description is the base text match, and the reference-number test
                // below is joined to it with |, so either one satisfies the search.
                Specification<GoodsDispatchNote> departmentSpec = new DirectSpecification<GoodsDispatchNote>(c => c.Department.Description.Contains(text));

                int refno = 0;
                // If the stripped text is not a valid Int32, TryParse returns false and only the
                // department match applies. For example, "ABC" skips the reference test, while
                // "42" also matches ReferenceNumber 42.
                if (Int32.TryParse(text.StripPunctuation(), out refno))
                    departmentSpec |= new DirectSpecification<GoodsDispatchNote>(c => c.ReferenceNumber == refno);

                specification &= departmentSpec;
            }

            return specification;
        }

        public static Specification<GoodsDispatchNote> GoodsDispatchNoteByTextWithDateRange(int status,
           string text, DateTime startDate, DateTime endDate)
        {
            // The end date passes through UberUtil.AdjustTimeSpan; CreatedDate must then lie
            // within the inclusive range and Status must equal the argument.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<GoodsDispatchNote> specification =
                    new DirectSpecification<GoodsDispatchNote>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var departmentSpec = new DirectSpecification<GoodsDispatchNote>(c => c.Department.Description.Contains(text));
                // CreatedBy is searched here but not in GoodsDispatchNoteFullText.
                var createSpec = new DirectSpecification<GoodsDispatchNote>(c => c.CreatedBy.Contains(text));
                

                var textSpec = departmentSpec | createSpec;

                int refno = 0;

                // Punctuation is stripped first, so input such as "1,024" parses as 1024; the
                // reference number is then one more alternative.
                if (Int32.TryParse(text.StripPunctuation(), out refno))
                {
                    var refnoSpec = new DirectSpecification<GoodsDispatchNote>(x => x.ReferenceNumber == refno);

                    textSpec |= refnoSpec;
                }

                specification &= textSpec;
            }
            return specification;
        }
    }
}
