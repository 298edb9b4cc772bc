/*
 * Builds a new BankReconciliationPeriod from caller-supplied values. A fresh identity is generated
 * first, every argument is copied onto the period unchanged, and the creation time is stamped from
 * the local clock.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationPeriodAgg
{
    /// <summary>
    /// Use this class to create any BankReconciliationPeriod
    /// </summary>
    public static class BankReconciliationPeriodFactory
    {
        public static BankReconciliationPeriod CreateBankReconciliationPeriod(Guid? parentId, Guid chartOfAccountId, Duration duration,
            string bankBranchName, string bankAccountNumber, decimal bankAccountBalance, string remarks)
        {
            var bankReconciliationPeriod = new BankReconciliationPeriod();

            bankReconciliationPeriod.GenerateNewIdentity();
            // Unlike the entry factory, there is no Guid.Empty check here, so the parentId is
            // stored exactly as passed, null included.
            bankReconciliationPeriod.ParentId = parentId;
            bankReconciliationPeriod.ChartOfAccountId = chartOfAccountId;
            bankReconciliationPeriod.Duration = duration;
            bankReconciliationPeriod.BankBranchName = bankBranchName;
            bankReconciliationPeriod.BankAccountNumber = bankAccountNumber;
            // The balance is taken as given; no sign or range check is made.
            bankReconciliationPeriod.BankAccountBalance = bankAccountBalance;

            bankReconciliationPeriod.Remarks = remarks;

            // DateTime.Now is local time, not UTC.
            bankReconciliationPeriod.CreatedDate = DateTime.Now;

            return bankReconciliationPeriod;
        }


    }
}
