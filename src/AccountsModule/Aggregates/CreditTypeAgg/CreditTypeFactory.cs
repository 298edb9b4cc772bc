/*
 * Creates a CreditType from primitive inputs. It narrows the int codes to the byte properties,
 * normalises the optional ids, stamps the local creation time and assigns an identity last.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg
{
    using System;
    using Domain.MainBoundedContext.ValueObjects;

    public static class CreditTypeFactory
    {
        public static CreditType CreateCreditType(Guid chartOfAccountId, CustomerAccountType unallocatedFundsCustomerAccountType, Guid? payrollNumberTypeId, Guid? revenueTaxId, string description, int transactionOwnership,
            int batchType, int batchFileType, int roundingType, string recoveryPriority)
        {
            var entity = new CreditType
            {
                ChartOfAccountId = chartOfAccountId,
                UnallocatedFundsCustomerAccountType = unallocatedFundsCustomerAccountType,
                PayrollNumberTypeId = payrollNumberTypeId == null || payrollNumberTypeId == Guid.Empty ? new Guid?() : payrollNumberTypeId,
                RevenueTaxId = revenueTaxId == null || revenueTaxId == Guid.Empty ? new Guid?() : revenueTaxId,
                Description = description,
                TransactionOwnership = (byte)transactionOwnership,
                BatchType = batchType,
                BatchFileType = (byte)batchFileType,
                RoundingType = (byte)roundingType,
                RecoveryPriority = recoveryPriority,
                CreatedDate = DateTime.Now
            };

            entity.GenerateNewIdentity();

            return entity;
        }
    }
}
