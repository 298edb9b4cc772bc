/*
 * Builds filters for listing TellerCashRequisition records. Every method except DefaultSpec limits
 * rows to a CreatedDate window and one exact status, and the window's end date is passed through
 * UberUtil.AdjustTimeSpan first. Optional branch criteria and a reference-pattern criterion are
 * then AND-ed on. The reference match uses SqlFunctions.PatIndex, so these filters are built for
 * Entity Framework queries against SQL Server rather than for evaluation in memory.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Linq.Expressions;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerCashRequisitionAgg;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerCashRequisitionAgg
{
    public static class TellerCashRequisitionSpecifications
    {
        public static Specification<TellerCashRequisition> DefaultSpec()
        {
            Specification<TellerCashRequisition> spec = new TrueSpecification<TellerCashRequisition>();
            return spec;
        }

        public static Specification<TellerCashRequisition> TellerCashRequisitionWithDateRange(DateTime startDate, DateTime endDate, int status)
        {
            // Only the end date is adjusted. The start date is used as given, and both bounds are
            // compared inclusively.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // Status is matched exactly as an int, so a status value that no row has yields an
            // empty result.
            Specification<TellerCashRequisition> spec = new DirectSpecification<TellerCashRequisition>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            return spec;
        }

        public static Specification<TellerCashRequisition> TellerCashRequisitionWithDateRangeAndFullText(
            DateTime startDate, DateTime endDate, int status, string text)
        {
            //session date range
            Specification<TellerCashRequisition> spec = TellerCashRequisitionWithDateRange(startDate, endDate, status);

            //add full text specification
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitized before it is used as a PATINDEX pattern. PATINDEX returns
                // the 1-based start of the first match, or 0 when there is none, so > 0 keeps rows
                // whose Reference matches.
                text = text.SanitizePatIndexInput();
                spec &= new DirectSpecification<TellerCashRequisition>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
            }

            return spec;
        }

        /// <summary>
        /// A call with exactly four arguments binds to the overload above, not to this params
        /// overload. If branchIds is null or empty, no branch filter is added, so every branch
        /// matches.
        /// </summary>
        public static Specification<TellerCashRequisition> TellerCashRequisitionWithDateRangeAndFullText(
          DateTime startDate, DateTime endDate, int status, string text, params Guid[] branchIds)
        {
            //session date range
            Specification<TellerCashRequisition> spec = TellerCashRequisitionWithDateRange(startDate, endDate, status);

            //construct branch criterion
            var branchSpecs = new List<Specification<TellerCashRequisition>>();
            if (branchIds != null)
            {
                // This builds one equality spec per id. Each lambda invocation has its own
                // branchId parameter, so each spec captures a different value.
                Array.ForEach(branchIds, branchId =>
                {
                    var branchSpec = new DirectSpecification<TellerCashRequisition>(x => x.BranchId == branchId);
                    branchSpecs.Add(branchSpec);


                });


                if (branchSpecs.Any())
                {
                    // The branch specs are OR-ed together and then AND-ed with the date and status
                    // filter. For example, ids A and B give date/status AND (BranchId == A OR
                    // BranchId == B). A duplicate id only repeats a term.
                    Specification<TellerCashRequisition> branchSpecsComposite = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                    {
                        branchSpecsComposite |= branchSpecs[i];
                    }
                    spec &= branchSpecsComposite;
                }
            }

            //add full text specification
            if (!string.IsNullOrWhiteSpace(text))
            {
                // This applies the same sanitized PATINDEX test on Reference as the four-argument
                // overload, after the branch criterion. Blank text leaves it out.
                text = text.SanitizePatIndexInput();
                spec &= new DirectSpecification<TellerCashRequisition>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
            }

            return spec;
        }

        /// <summary>
        /// Single-branch variant that puts branch, date window and status into one expression
        /// instead of composing separate specs. It matches the same rows as the params overload
        /// called with that one id.
        /// </summary>
        public static Specification<TellerCashRequisition> TellerCashRequisitionWithBranchIdAndDateRangeAndFullText
            (Guid branchId, DateTime startDate, DateTime endDate, int status, string text)
        {
            //adjust end date
            endDate = UberUtil.AdjustTimeSpan(endDate);

            //construct spec
            Specification<TellerCashRequisition> spec = new DirectSpecification<TellerCashRequisition>(x => x.BranchId == branchId && x.CreatedDate >= startDate
                && x.CreatedDate <= endDate && x.Status == status);

            //add full text specification
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Null or whitespace text skips this, leaving the branch, date and status
                // expression unchanged.
                text = text.SanitizePatIndexInput();
                spec &= new DirectSpecification<TellerCashRequisition>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
            }

            return spec;
        }
    }
}
