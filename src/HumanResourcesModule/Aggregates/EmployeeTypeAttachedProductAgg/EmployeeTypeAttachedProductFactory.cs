/*
 * Creates an EmployeeTypeAttachedProduct with a new identity, the given ids and product code, and
 * a creation time from the local clock.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAttachedProductAgg
{
    public static class EmployeeTypeAttachedProductFactory
    {
        public static EmployeeTypeAttachedProduct CreateEmployeeTypeAttachedProduct(Guid employeeTypeId, int productCode, Guid targetProductId)
        {
            var employeeTypeAttachedProduct = new EmployeeTypeAttachedProduct();
            employeeTypeAttachedProduct.GenerateNewIdentity();

            employeeTypeAttachedProduct.EmployeeTypeId = employeeTypeId;
            // The int code is narrowed to a byte, so in an unchecked context 256 is stored as 0.
            employeeTypeAttachedProduct.ProductCode = (byte)productCode;
            employeeTypeAttachedProduct.TargetProductId = targetProductId;
            employeeTypeAttachedProduct.CreatedDate = DateTime.Now;

            return employeeTypeAttachedProduct;
        }
    }
}
