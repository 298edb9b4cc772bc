/*
 * Builds query specifications over ElectronicJournal that are composed with the & and | operators.
 * DefaultSpec matches everything. The file name match falls back to matching everything when the
 * name is empty. The full-text search is always bounded by status and an inclusive creation-date
 * range, with optional text narrowing it further.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;
using System.Data.Entity;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ElectronicJournalAgg
{
    public static class ElectronicJournalSpecifications
    {
        public static Specification<ElectronicJournal> DefaultSpec()
        {
            Specification<ElectronicJournal> spec = new TrueSpecification<ElectronicJournal>();
            return spec;
        }

        public static ISpecification<ElectronicJournal> ElectronicJournalWithFileName(string fileName)
        {
            Specification<ElectronicJournal> spec = new TrueSpecification<ElectronicJournal>();
            // With a null or empty fileName the true spec is returned unchanged, so every journal
            // matches rather than none.
            if (!string.IsNullOrEmpty(fileName))
            {
                spec = spec & new DirectSpecification<ElectronicJournal>(x => x.FileName == fileName);
            }
            return spec;
        }

        public static Specification<ElectronicJournal> ElectronicJournalFullText(int status, DateTime startDate, DateTime endDate, string text)
        {
            // endDate is replaced by UberUtil.AdjustTimeSpan's result before it serves as the
            // inclusive upper bound on CreatedDate. startDate is used as given and is also
            // inclusive.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<ElectronicJournal> spec = new DirectSpecification<ElectronicJournal>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            // Null or whitespace-only text skips the text clauses, leaving only the date and
            // status filter.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<ElectronicJournal> fileNameSpecification = new DirectSpecification<ElectronicJournal>(c => c.FileName.Contains(text));
                Specification<ElectronicJournal> fileSerialSpecification = new DirectSpecification<ElectronicJournal>(c => c.HeaderRecord.FileSerialNumber.Contains(text));
                Specification<ElectronicJournal> createdBySpecification = new DirectSpecification<ElectronicJournal>(c => c.CreatedBy.Contains(text));
                // The three substring clauses are ORed together and then ANDed onto the date and
                // status filter. A text hit therefore never brings in a journal outside the range
                // or with another status.
                spec &= fileNameSpecification | fileSerialSpecification | createdBySpecification;
            }
            return spec;
        }
    }
}
