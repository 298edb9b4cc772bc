/*
 * Value object recording a product code, a target product id and code, and a sequence number that
 * defaults to 0.
 */
namespace Domain.MainBoundedContext.ValueObjects
{

    public class CustomerAccountType : Seedwork.ValueObject<CustomerAccountType>
    {
        public byte ProductCode { get; private set; }
        public System.Guid TargetProductId { get; private set; }
        public short TargetProductCode { get; private set; }
        public int SequenceNumber { get; private set; }
        /// <summary>
        /// The int arguments are narrowed by casts, so under unchecked arithmetic a productCode of
        /// 300 is stored as 44 and a targetProductCode of 70000 as 4464.
        /// </summary>
        public CustomerAccountType(int productCode, System.Guid targetProductId, int targetProductCode, int sequenceNumber = 0)
        {
            ProductCode = (byte)productCode;
            TargetProductId = targetProductId;
            TargetProductCode = (short)targetProductCode;
            SequenceNumber = sequenceNumber;
        }
        private CustomerAccountType() { }
    }
}
