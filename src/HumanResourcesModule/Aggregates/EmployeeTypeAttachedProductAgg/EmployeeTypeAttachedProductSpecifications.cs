/*
 * Builds filters for attached products; an empty employee-type id means no filter is applied.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAttachedProductAgg
{
    public static class EmployeeTypeAttachedProductSpecifications
    {
        public static Specification<EmployeeTypeAttachedProduct> DefaultSpec()
        {
            return new TrueSpecification<EmployeeTypeAttachedProduct>();
        }

        public static ISpecification<EmployeeTypeAttachedProduct> EmployeeTypeAttachedProductWithEmployeeTypeId(Guid employeeTypeId)
        {
            Specification<EmployeeTypeAttachedProduct> spec = new TrueSpecification<EmployeeTypeAttachedProduct>();
            // Guid.Empty keeps the match-all spec, so the caller gets every attached product, not
            // the ones with no employee type. Any other id narrows the result to rows with exactly
            // that id.
            if (employeeTypeId != Guid.Empty)
            {
                spec &= new DirectSpecification<EmployeeTypeAttachedProduct>(x => x.EmployeeTypeId == employeeTypeId);
            }            
            return spec;
        }
    }
}
