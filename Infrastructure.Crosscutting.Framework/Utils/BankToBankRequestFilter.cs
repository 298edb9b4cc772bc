/*
 * Nine selectors numbered 0 to 8 in declaration order, from BankCode to TransactionReferenceCode.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum BankToBankRequestFilter
    {
        BankCode,
        BranchCode,
        CreatedBy,
        DocumentReferenceNumber,
        ReferenceNumber,
        Remarks,
        SerialNumber,
        TotalValueAmount,
        TransactionReferenceCode
    }
}
