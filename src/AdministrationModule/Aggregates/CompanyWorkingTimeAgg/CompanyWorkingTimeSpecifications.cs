/*
 * Predicates for selecting CompanyWorkingTime entries: a match-all default and a filter by company
 * id.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyWorkingTimeAgg
{
    public static class CompanyWorkingTimeSpecifications
    {
        public static Specification<CompanyWorkingTime> DefaultSpec()
        {
            return new TrueSpecification<CompanyWorkingTime>();
        }

        /// <summary>
        /// Returns ISpecification rather than Specification, unlike DefaultSpec.
        /// </summary>
        public static ISpecification<CompanyWorkingTime> CompanyWorkingTimeWithCompanyId(
            Guid companyId)
        {
            // Selects every entry whose CompanyId equals the given id.
            return new DirectSpecification<CompanyWorkingTime>(companyApprovedValue =>
                companyApprovedValue.CompanyId == companyId);
        }

    }
}
