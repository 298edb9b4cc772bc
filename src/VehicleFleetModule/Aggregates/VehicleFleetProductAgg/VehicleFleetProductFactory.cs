/*
 * Creates a VehicleFleetProduct from raw arguments and narrows the int type and priority to the
 * entity's byte and short fields.
 */
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleFleetProductAgg
{
    public static class VehicleFleetProductFactory
    {
        public static VehicleFleetProduct CreateVehicleFleetProduct(
            Guid? savingsProductId, Guid? investmentProductId, int productType, string description,
            decimal minimumContribution, int priority, bool isStatutory  )
        {
            var vehicleFleetProduct = new VehicleFleetProduct();

            vehicleFleetProduct.GenerateNewIdentity();
            // Null and Guid.Empty are both stored as null, so passing Guid.Empty leaves the
            // product unlinked; the next line applies the same rule to the investment id.
            vehicleFleetProduct.SavingsProductId = (savingsProductId != null && savingsProductId != Guid.Empty) ? savingsProductId: null;
            vehicleFleetProduct.InvestmentProductId = (investmentProductId != null && investmentProductId != Guid.Empty) ? investmentProductId : null ;
            // The casts do not check range: in the default unchecked context a productType of 256
            // becomes 0, and priority keeps only its low 16 bits.
            vehicleFleetProduct.ProductType = (byte)productType;
            vehicleFleetProduct.Description = description;
            vehicleFleetProduct.MinimumContribution = minimumContribution;
            vehicleFleetProduct.Priority = (short)priority;
            vehicleFleetProduct.IsStatutory = isStatutory;
            vehicleFleetProduct.CreatedDate = DateTime.Now;

            return vehicleFleetProduct;
        }
    }
}
