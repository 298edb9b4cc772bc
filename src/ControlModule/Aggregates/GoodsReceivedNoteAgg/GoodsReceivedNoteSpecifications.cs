/*
 * Builds query specifications for GoodsReceivedNote lists and searches. DefaultSpec supplies an
 * always-true base that the full-text search narrows, the date-range search starts from a
 * created-date and record-status filter, and the supplier search starts from supplier id and both
 * status fields. Free text is matched against the supplier description, and in the date search
 * also against CreatedBy. When the text parses as an integer after StripPunctuation, it can also
 * match ReferenceNumber.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteAgg
{
    public static class GoodsReceivedNoteSpecifications
    {
        public static Specification<GoodsReceivedNote> DefaultSpec()
        {
            Specification<GoodsReceivedNote> specification = new TrueSpecification<GoodsReceivedNote>();
            return specification;
        }

        public static Specification<GoodsReceivedNote> GoodsReceivedNoteFullText(string text)
        {
            Specification<GoodsReceivedNote> specification = DefaultSpec();

            // Blank text returns the always-true spec, so every note matches; otherwise the text
            // match is AND-ed on. For "1042", a note matches if its supplier description contains
            // "1042" or its ReferenceNumber is 1042; for "Acme", TryParse fails and only the
            // supplier match applies.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<GoodsReceivedNote> spec2 = new DirectSpecification<GoodsReceivedNote>(c => c.Supplier.Description.Contains(text));

                int reference = 0;
                if (int.TryParse(text.StripPunctuation(), out reference))
                    spec2 |= new DirectSpecification<GoodsReceivedNote>(c => c.ReferenceNumber == reference);

                specification &= spec2;
            }

            return specification;
        }

        public static Specification<GoodsReceivedNote> GoodsReceivedNoteByRecordStatusWithDateRange(int recordStatus, string text,
                                                                                                DateTime startDate, DateTime endDate)
        {
            // endDate passes through UberUtil.AdjustTimeSpan before use, and both bounds are
            // inclusive, so CreatedDate must fall between startDate and the adjusted endDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<GoodsReceivedNote> specification = new DirectSpecification<GoodsReceivedNote>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<GoodsReceivedNote>(c => c.Supplier.Description.Contains(text));
                var spec2 = new DirectSpecification<GoodsReceivedNote>(c => c.CreatedBy.Contains(text));
                var textSpec = spec1 | spec2;

                // When the text, once stripped of punctuation, parses as a whole number, that
                // reference number is one more alternative to the supplier or creator match.
                int reference = 0;

                if (int.TryParse(text.StripPunctuation(), out reference))
                {
                    var spec = new DirectSpecification<GoodsReceivedNote>(x => x.ReferenceNumber == reference);
                    textSpec |= spec;
                }

                specification &= textSpec;
            }

            return specification;
        }
        public static ISpecification<GoodsReceivedNote> GoodsReceivedNoteBySupplierIdWithTextAndStatuses(Guid supplierId, int recordStatus, int status, string text)
        {
            Specification<GoodsReceivedNote> specification = new DirectSpecification<GoodsReceivedNote>(x => x.SupplierId == supplierId && x.RecordStatus == recordStatus && x.Status == status);

            // Here text matters only when it parses as a number: "17" also requires
            // ReferenceNumber 17, while text such as "Acme" adds no filter and returns every note
            // of that supplier with the given statuses.
            int reference = 0;
            if (!string.IsNullOrWhiteSpace(text) && int.TryParse(text.StripPunctuation(), out reference))
            {
                var spec = new DirectSpecification<GoodsReceivedNote>(c => c.ReferenceNumber == reference);
                specification &= spec;
            }

            return specification;
        }
    }
}
