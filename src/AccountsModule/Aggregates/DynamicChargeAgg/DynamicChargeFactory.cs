/*
 * Creates a new DynamicCharge with a fresh identity, the given settings and a local-time creation
 * date. It narrows the int arguments to the entity's short and byte fields.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeAgg
{
   
    public static class DynamicChargeFactory
    {
        public static DynamicCharge CreateDynamicCharge(string description, int recoveryMode,int recoverySource, int installmentsBasisValue,int installments, int deductionCategory,bool factorInLoanTerm,bool computeChargeOnTopUp)
        {
            var @dynamicCharge = new DynamicCharge();
            @dynamicCharge.GenerateNewIdentity();
            @dynamicCharge.Description = description;
            // Casts narrow the int parameters to short, or to byte for DeductionCategory. Values
            // outside those ranges do not keep their value; in an unchecked context, 256 cast to
            // byte becomes 0.
            @dynamicCharge.RecoveryMode = (short)recoveryMode;
            @dynamicCharge.RecoverySource = (short)recoverySource;
            @dynamicCharge.InstallmentsBasisValue = (short)installmentsBasisValue;
            @dynamicCharge.Installments = (short)installments;
            @dynamicCharge.DeductionCategory = (byte)deductionCategory;
            @dynamicCharge.FactorInLoanTerm = factorInLoanTerm;
            @dynamicCharge.ComputeChargeOnTopUp = computeChargeOnTopUp;
            @dynamicCharge.CreatedDate = DateTime.Now;

            return @dynamicCharge;
        }
    }
}
