/*
 * Supplies predicates over the discrepancies in one reconciliation period: all of them, or only
 * those whose Status equals the Reconciled or the Unreconciled value of ReconciliationStatus.
 * DefaultSpec matches every row, but the period filters are built on their own rather than anded
 * onto it.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationDiscrepancyAgg
{
    /// <summary>
    /// Defines the specifications available for BankReconciliationDiscrepancy.
    /// Other specifications can be added here to encapsulate domain queries
    /// </summary>
    public static class BankReconciliationDiscrepancySpecifications
    {
        public static Specification<BankReconciliationDiscrepancy> DefaultSpec()
       {
           Specification<BankReconciliationDiscrepancy> specification = new TrueSpecification<BankReconciliationDiscrepancy>();
           return specification;
       }

       public static Specification<BankReconciliationDiscrepancy> ReconciledBankReconciliationDiscrepancyWithBankReconciliationPeriodId(Guid bankReconciliationPeriodId)
       {
           // Both conditions must hold. The enum is cast to byte to compare with the byte Status,
           // so a Status holding neither value matches neither this filter nor the unreconciled
           // one.
           Specification<BankReconciliationDiscrepancy> specification = new DirectSpecification<BankReconciliationDiscrepancy>(x => x.BankReconciliationPeriodId == bankReconciliationPeriodId
                                                                                                          && x.Status == (byte)ReconciliationStatus.Reconciled);
           return specification;
       }

       public static Specification<BankReconciliationDiscrepancy> UnreconciledBankReconciliationDiscrepancyWithBankReconciliationPeriodId(Guid bankReconciliationPeriodId)
       {
           // This mirrors the reconciled filter, using the Unreconciled value.
           Specification<BankReconciliationDiscrepancy> specification = new DirectSpecification<BankReconciliationDiscrepancy>(x => x.BankReconciliationPeriodId == bankReconciliationPeriodId
                                                       && x.Status == (byte)ReconciliationStatus.Unreconciled);
           return specification;
       }

       public static Specification<BankReconciliationDiscrepancy> BankReconciliationDiscrepancyWithBankReconciliationPeriodId(Guid bankReconciliationPeriodId)
       {
           // There is no Status test, so this returns reconciled, unreconciled and any other
           // status in the period.
           Specification<BankReconciliationDiscrepancy> specification = new DirectSpecification<BankReconciliationDiscrepancy>(x => x.BankReconciliationPeriodId == bankReconciliationPeriodId);
           return specification;
       }

    
    }
}
