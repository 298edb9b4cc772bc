/*
 * Builds a new EmployeeType with a fresh identity, the given description, category and relief
 * amounts, the chart-of-account id, and a creation time from the local clock.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAgg
{
    public static class EmployeeTypeFactory
    {
        public static EmployeeType CreateEmployeeType(Guid chartOfAccountId, string description, int category, decimal taxReliefAmount, decimal maximumProvidentFundReliefAmount, decimal maximumInsuranceReliefAmount, decimal maximumNHIFReliefAmount, decimal maximumMortageReliefAmount)
        {
            // The int category is cast to a byte, so in an unchecked context 300 is stored as 44.
            // The standing-order and posting flags keep their default of false.
            var employeeType = new EmployeeType() { Description = description, Category = (byte)category ,
                TaxReliefAmount = taxReliefAmount , MaximumProvidentFundReliefAmount = maximumProvidentFundReliefAmount , MaximumInsuranceReliefAmount = maximumInsuranceReliefAmount,MaximumNHIFReliefAmount = maximumNHIFReliefAmount , MaximumMortageReliefAmount = maximumMortageReliefAmount};
            employeeType.GenerateNewIdentity();

            employeeType.ChartOfAccountId = chartOfAccountId;

            employeeType.CreatedDate = DateTime.Now;

            return employeeType;
        }
    }
}
