/*
 * Fringe-benefit tax entry tied to a salary period, a chart-of-accounts entry and a customer
 * account, each held both as an id and as a navigation property. The entry stores monetary inputs
 * as decimal and the three interest rates as double. It performs no calculation of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.SalaryPeriodAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeFringeBenefitTaxEntryAgg
{
    public class EmployeeFringeBenefitTaxEntry : Entity
    {
        /// <summary>
        /// The navigation properties have private setters, so code outside the class links an entry
        /// to its period and accounts by setting these ids.
        /// </summary>
        public Guid SalaryPeriodId { get; set; }
        public virtual SalaryPeriod SalaryPeriod { get; private set; }

        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public string Description { get; set; }

        public decimal FringeBenefit { get; set; }
        public decimal LoanBalance { get; set; }
        /// <summary>
        /// The rates are doubles while the amounts are decimals, so any arithmetic that mixes them
        /// needs an explicit conversion.
        /// </summary>
        public double LoanInterestRate { get; set; }
        public double MarketInterestRate { get; set; }
        public double PrescribedInterestRate { get; set; }

        public string Remarks { get; set; }
    }
}
