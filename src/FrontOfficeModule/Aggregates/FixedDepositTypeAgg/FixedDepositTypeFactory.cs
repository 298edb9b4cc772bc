/*
 * Creates a FixedDepositType with a new identity and the local creation time. Both optional
 * chart-of-account ids are normalised so that an empty Guid is stored as null, and the remaining
 * values are copied unchanged.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAgg
{
    public static class FixedDepositTypeFactory
    {
        public static FixedDepositType CreateFixedDepositType(Guid? chartOfAccountId,
            Guid? interestExpenseChartOfAccountId,
            string description,
            int months,
            double advanceRate)
        {
            var fixedDepositType = new FixedDepositType();
            fixedDepositType.GenerateNewIdentity();
            // HasValue alone would let Guid.Empty through. The extra comparison maps both null and
            // Guid.Empty to null, leaving no account linked.
            fixedDepositType.ChartOfAccountId = chartOfAccountId.HasValue && chartOfAccountId != Guid.Empty ?
                chartOfAccountId : null;
            fixedDepositType.InterestExpenseChartOfAccountId = interestExpenseChartOfAccountId.HasValue && interestExpenseChartOfAccountId != Guid.Empty ?
                interestExpenseChartOfAccountId : null;
            fixedDepositType.Description = description;
            // Months and advance rate are copied without range checks, so zero or negative values
            // pass through.
            fixedDepositType.Months = months;
            fixedDepositType.AdvanceRate = advanceRate;
            fixedDepositType.CreatedDate = DateTime.Now;
            return fixedDepositType;
        }
    }
}
