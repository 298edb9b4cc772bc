using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeAgg
{
    /// <summary>
    /// A charge defined by recovery mode and source, installments and their basis value, deduction
    /// category, and whether it is factored into the loan term and computed on top-ups. Commissions
    /// and transfer batches link to it.
    /// </summary>
    public class DynamicCharge : Entity
    {
        public string Description { get; set; }
        /// <summary>
        /// The short and byte codes below are cast from int by the factory without a range check;
        /// nothing here names their values.
        /// </summary>
        public short RecoveryMode { get; set; }
        public short RecoverySource { get; set; }
        public short InstallmentsBasisValue { get; set; }
        public short Installments { get; set; }
        public byte DeductionCategory { get; set; }
        public bool FactorInLoanTerm { get; set; }
        public bool ComputeChargeOnTopUp { get; set; }
    }
}
