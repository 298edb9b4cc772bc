/*
 * Creates a discrepancy for a reconciliation period with a new identity and a local creation time,
 * copying the adjustment type, amount, value date and remarks; Status is not set, so it keeps the
 * byte default of 0.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationDiscrepancyAgg
{
    /// <summary>
    /// Factory class for domain entity: BankReconciliationDiscrepancy
    /// </summary>
    public static class BankReconciliationDiscrepancyFactory
    {
        public static BankReconciliationDiscrepancy CreateBankReconciliationDiscrepancy(Guid bankReconciliationPeriodId,
        int adjustmentType,decimal amount,DateTime valueDate,string remarks)
        {
            var bankreconciliationdiscrepancy = new BankReconciliationDiscrepancy();

            //Set the properties for default value
            bankreconciliationdiscrepancy.GenerateNewIdentity();
            bankreconciliationdiscrepancy.BankReconciliationPeriodId = bankReconciliationPeriodId;
            // Unchecked narrowing: an adjustmentType above 255 wraps, e.g. 300 becomes 44.
            bankreconciliationdiscrepancy.AdjustmentType = (byte)adjustmentType;
            bankreconciliationdiscrepancy.Amount = amount;
            bankreconciliationdiscrepancy.ValueDate = valueDate;
            bankreconciliationdiscrepancy.Remarks = remarks;
            bankreconciliationdiscrepancy.CreatedDate = DateTime.Now;

            return bankreconciliationdiscrepancy;

        }
    }
}
