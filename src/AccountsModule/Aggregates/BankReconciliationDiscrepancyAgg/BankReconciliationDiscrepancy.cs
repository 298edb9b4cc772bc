/*
 * One adjustment inside a bank reconciliation period: its type, amount, value date and remarks,
 * plus a Status byte that the specifications compare with ReconciliationStatus values to tell
 * reconciled items from unreconciled ones.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationPeriodAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationDiscrepancyAgg
{
    public class BankReconciliationDiscrepancy : Entity
    {
        #region Constructors
        public BankReconciliationDiscrepancy()
        {

        }
        #endregion

        #region Properties
        public Guid BankReconciliationPeriodId { get; set; }

        /// <summary>
        /// The setter is private, so code links a period by setting BankReconciliationPeriodId.
        /// </summary>
        public virtual BankReconciliationPeriod BankReconciliationPeriod
        {
            get;
            private set;
        }

        public byte AdjustmentType { get; set; }
        public decimal Amount { get; set; }
        public DateTime ValueDate { get; set; }
        public string Remarks { get; set; }
        public byte Status { get; set; }
        #endregion
    }
}
