/*
 * Creates a fringe-benefit tax entry with a new identity and copies every argument straight into
 * the matching property. Nothing is checked or computed, so null text, zero or negative amounts,
 * and any rate values are stored exactly as given. The navigation properties stay unset; only the
 * three ids link the entry to its salary period, ledger account and customer account. The creation
 * time is taken from the local clock at the moment of the call.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeFringeBenefitTaxEntryAgg
{
    public static class EmployeeFringeBenefitTaxEntryFactory
    {
        public static EmployeeFringeBenefitTaxEntry CreateEmployeeFringeBenefitTaxEntry(Guid salaryPeriodId, Guid chartOfAccountId, Guid customerAccountId, string description,
                                                                                     decimal fringeBenefit, decimal loanBalance, double loanInterestRate,
                                                                                     double marketInterestRate, double prescribedInterestRate, string remarks)
        {
            var fringeBenefitTax = new EmployeeFringeBenefitTaxEntry();
            fringeBenefitTax.GenerateNewIdentity();

            // Only the ids are assigned here. The related SalaryPeriod, ChartOfAccount and
            // CustomerAccount objects are not loaded or checked to exist.
            fringeBenefitTax.SalaryPeriodId = salaryPeriodId;
            fringeBenefitTax.CustomerAccountId = customerAccountId;
            fringeBenefitTax.ChartOfAccountId = chartOfAccountId;

            fringeBenefitTax.Description = description;
            fringeBenefitTax.FringeBenefit = fringeBenefit;
            fringeBenefitTax.LoanBalance = loanBalance;
            fringeBenefitTax.LoanInterestRate = loanInterestRate;
            fringeBenefitTax.MarketInterestRate = marketInterestRate;
            fringeBenefitTax.PrescribedInterestRate = prescribedInterestRate;

            fringeBenefitTax.Remarks = remarks;

            // DateTime.Now gives local server time, not UTC, so entries created on machines in
            // different time zones are not directly comparable.
            fringeBenefitTax.CreatedDate = DateTime.Now;

            return fringeBenefitTax;
        }
    }
}
