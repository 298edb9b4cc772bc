/*
 * Creates an obligatory product record for a class, calling GenerateNewIdentity and stamping
 * CreatedDate with DateTime.Now.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassObligatoryProductAgg
{
    public static class MembershipClassObligatoryProductFactory
    {
        public static MembershipClassObligatoryProduct CreateMembershipClassProduct(System.Guid membershipClassId, int productCode, System.Guid targetProductId)
        {
            var membershipClassProduct = new MembershipClassObligatoryProduct();
            membershipClassProduct.GenerateNewIdentity();
            membershipClassProduct.MembershipClassId = membershipClassId;
            // Narrowing cast with no range check; in an unchecked context, 256 would be stored as
            // 0.
            membershipClassProduct.ProductCode = (byte)productCode;
            membershipClassProduct.TargetProductId = targetProductId;
            membershipClassProduct.CreatedDate = System.DateTime.Now;

            return membershipClassProduct;
        }
    }
}
