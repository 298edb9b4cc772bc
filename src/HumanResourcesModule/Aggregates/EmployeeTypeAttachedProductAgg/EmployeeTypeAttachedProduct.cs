/*
 * Links an employee type to a target product by id and tags the link with a product-code byte. The
 * EmployeeType navigation has a private setter, so EmployeeTypeId sets the link.
 */
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAttachedProductAgg
{
    public class EmployeeTypeAttachedProduct: Entity
    {
        public Guid EmployeeTypeId { get; set; }
        public virtual EmployeeType EmployeeType { get; private set; }
        public byte ProductCode { get; set; }
        public Guid TargetProductId { get; set; }
    }
}
