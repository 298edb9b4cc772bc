using Infrastructure.Crosscutting.Framework.Utils;
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationPeriodAgg
{
    /// <summary>
    /// BankReconciliationPeriod specifications
    /// </summary>
    public static class BankReconciliationPeriodSpecifications
    {
        /// <summary>
        /// This spec will always return a True expression.
        /// </summary>
        public static Specification<BankReconciliationPeriod> DefaultSpec()
        {
            return new TrueSpecification<BankReconciliationPeriod>();
        }

        /// <summary>
        /// Spec that accept searchDate range
        /// <summary>
        public static Specification<BankReconciliationPeriod> BankReconciliationPeriodFullText(int status, DateTime startDate, DateTime endDate, string text)
        {
            endDate = Infrastructure.Crosscutting.Framework.Utils.UberUtil.AdjustTimeSpan(endDate);

            // Here the text clause is ORed across two columns first, then ANDed onto this date and
            // status filter.
            Specification<BankReconciliationPeriod> baseSpec = new DirectSpecification<BankReconciliationPeriod>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Contains is translated to a SQL LIKE. A NULL Remarks or CreatedBy never matches,
                // so a row matches only through a non-null column.
                Specification<BankReconciliationPeriod> remarksSpec = new DirectSpecification<BankReconciliationPeriod>(c => c.Remarks.Contains(text));
                Specification<BankReconciliationPeriod> createSpec = new DirectSpecification<BankReconciliationPeriod>(c => c.CreatedBy.Contains(text));

                // The right side is evaluated in full before &=. A row passes when either column
                // contains the text, and only within the date and status range.
                baseSpec &= remarksSpec | createSpec;
            }

            return baseSpec;
        }

        /// <summary>
        /// Constructs a predicate filter for querying parent BankReconciliationPeriods.
        /// Parent BankReconciliationPeriods are those whose `ParentId` is null.
        /// </summary>
        /// <returns>
        /// A specification that represents the filter criteria for parent BankReconciliationPeriods.
        /// The specification can be used to query the parent BankReconciliationPeriods from the database.
        /// </returns>
        public static ISpecification<BankReconciliationPeriod> ParentBankReconciliationPeriods()
        {
            // ANDing with TrueSpecification adds no condition. The effective filter is only
            // ParentId == null.
            return new TrueSpecification<BankReconciliationPeriod>() & new DirectSpecification<BankReconciliationPeriod>(c => c.ParentId == null);
        }

    }
}
