/*
 * Builds specifications that select treasury management requests by creation date range and
 * status, optionally narrowed to one trail source or destination id and by free text. All three
 * filters follow the same order. They adjust the end date and build the base condition; then, when
 * text is present, they sanitize it and AND on an OR of five PATINDEX matches over the trail
 * descriptions, the primary and secondary descriptions and the reference. DefaultSpec alone
 * matches every request.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TreasuryManagementRequestAgg
{
    public static class TreasuryManagementRequestSpecifications
    {
        public static Specification<TreasuryManagementRequest> DefaultSpec()
        {
            Specification<TreasuryManagementRequest> specification = new TrueSpecification<TreasuryManagementRequest>();
            return specification;
        }

        /// <summary>
        /// Besides the date range, this also requires the given status and, when text is supplied,
        /// a text match.
        /// </summary>
        public static Specification<TreasuryManagementRequest> TreasuryManagementRequestWithDateRange(DateTime startDate, DateTime endDate, int status, string text)
        {
            // The lambda captures the endDate returned by AdjustTimeSpan, and the range is
            // inclusive at both ends.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<TreasuryManagementRequest> treasuryTrailSpecs =
            new DirectSpecification<TreasuryManagementRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            // Null, empty or whitespace text leaves only the date and status filter.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // All five lambdas below capture this sanitized text.
                text = text.SanitizePatIndexInput();
                // PATINDEX returns the 1-based position of the pattern or 0, so > 0 means found. A
                // NULL column gives NULL and fails that branch.
                ISpecification<TreasuryManagementRequest> textSpec0 = new DirectSpecification<TreasuryManagementRequest>(c =>
                SqlFunctions.PatIndex(text, c.TreasuryTrail.SourceDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec1 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.TreasuryTrail.DestinationDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec2 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.PrimaryDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec3 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.SecondaryDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec4 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.Reference) > 0);
                // A request passes the text test if any one of the five columns matches, e.g. text
                // found only in Reference is enough.
                treasuryTrailSpecs &= (Specification<TreasuryManagementRequest>)textSpec0 | (Specification<TreasuryManagementRequest>)textSpec1 | (Specification<TreasuryManagementRequest>)textSpec2 | (Specification<TreasuryManagementRequest>)textSpec3 | (Specification<TreasuryManagementRequest>)textSpec4;
            }
            return treasuryTrailSpecs;
        }

        /// <summary>
        /// Works like TreasuryManagementRequestWithDateRange, with an extra condition that the
        /// trail's SourceId equals the given id.
        /// </summary>
        public static Specification<TreasuryManagementRequest> TreasuryManagementRequestWithTreasuryTrailSourcedIdAndDateRange(Guid treasuryTrailSourcedId, DateTime startDate, DateTime endDate, int status, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // The source id equality is folded into the same base condition as the dates and
            // status, so every result has that source whatever the text.
            Specification<TreasuryManagementRequest> treasuryTrailSpecs =
            new DirectSpecification<TreasuryManagementRequest>(x => x.TreasuryTrail.SourceId == treasuryTrailSourcedId && x.CreatedDate >= startDate
                && x.CreatedDate <= endDate && x.Status == status);
            if (!String.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                ISpecification<TreasuryManagementRequest> textSpec0 = new DirectSpecification<TreasuryManagementRequest>(c =>
                SqlFunctions.PatIndex(text, c.TreasuryTrail.SourceDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec1 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.TreasuryTrail.DestinationDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec2 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.PrimaryDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec3 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.SecondaryDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec4 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.Reference) > 0);
                // This is the same five-column OR as in the unfiltered variant, so a change to the
                // searched columns has to be made in all three methods.
                treasuryTrailSpecs &= (Specification<TreasuryManagementRequest>)textSpec0 | (Specification<TreasuryManagementRequest>)textSpec1 | (Specification<TreasuryManagementRequest>)textSpec2 | (Specification<TreasuryManagementRequest>)textSpec3 | (Specification<TreasuryManagementRequest>)textSpec4;
            }
            return treasuryTrailSpecs;
        }

        /// <summary>
        /// Mirrors the source variant but matches the trail's DestinationId instead of its
        /// SourceId.
        /// </summary>
        public static Specification<TreasuryManagementRequest> TreasuryManagementRequestWithTreasuryTrailDestinationIdAndDateRange(Guid treasuryTrailDestinationId, DateTime startDate, DateTime endDate, int status, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // Requests whose trail has a different destination are excluded even when their text
            // matches.
            Specification<TreasuryManagementRequest> treasuryTrailSpecs =
            new DirectSpecification<TreasuryManagementRequest>(x => x.TreasuryTrail.DestinationId == treasuryTrailDestinationId && x.CreatedDate >= startDate
                && x.CreatedDate <= endDate && x.Status == status);
            // Text handling here is identical to the other two filters: sanitize, then OR the five
            // column matches.
            if (!String.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                ISpecification<TreasuryManagementRequest> textSpec0 = new DirectSpecification<TreasuryManagementRequest>(c =>
                SqlFunctions.PatIndex(text, c.TreasuryTrail.SourceDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec1 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.TreasuryTrail.DestinationDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec2 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.PrimaryDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec3 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.SecondaryDescription) > 0);
                ISpecification<TreasuryManagementRequest> textSpec4 = new DirectSpecification<TreasuryManagementRequest>(c =>
                    SqlFunctions.PatIndex(text, c.Reference) > 0);
                treasuryTrailSpecs &= (Specification<TreasuryManagementRequest>)textSpec0 | (Specification<TreasuryManagementRequest>)textSpec1 | (Specification<TreasuryManagementRequest>)textSpec2 | (Specification<TreasuryManagementRequest>)textSpec3 | (Specification<TreasuryManagementRequest>)textSpec4;
            }
            return treasuryTrailSpecs;
        }
    }
}
