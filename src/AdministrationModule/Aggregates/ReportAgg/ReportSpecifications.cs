/*
 * Builds report specifications: a match-all default, the top-level reports, and the direct
 * children of one parent.
 */
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ReportAgg
{
    using Seedwork.Specification;
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;

    public static class ReportSpecifications
    {
        public static Specification<Report> DefaultSpec()
        {
            Specification<Report> spec = new TrueSpecification<Report>();     
            return spec;
        }

        /// <summary>
        /// Top level means ParentId is null, so a report saved with a Guid.Empty parent is not
        /// matched here. ReportWithParentId below returns only direct children, not deeper
        /// descendants.
        /// </summary>
        public static ISpecification<Report> ParentReports()
        {
            Specification<Report> spec = new TrueSpecification<Report>() &
            new DirectSpecification<Report>(c => c.ParentId == null);
            return spec;
        }

        public static ISpecification<Report> ReportWithParentId(Guid parentId)
        {
            Specification<Report> spec = new TrueSpecification<Report>() &
             new DirectSpecification<Report>(c => c.ParentId == parentId);
            return spec;
        }



    }
}
