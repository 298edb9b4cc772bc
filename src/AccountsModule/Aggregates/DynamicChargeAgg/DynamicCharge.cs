using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeAgg
{
    public class DynamicCharge : Entity
    {
        public string Description { get; set; }
        public short RecoveryMode { get; set; }
        public short RecoverySource { get; set; }
        public short InstallmentsBasisValue { get; set; }
        public short Installments { get; set; }
        public byte DeductionCategory { get; set; }
        public bool FactorInLoanTerm { get; set; }
        public bool ComputeChargeOnTopUp { get; set; }
    }
}
