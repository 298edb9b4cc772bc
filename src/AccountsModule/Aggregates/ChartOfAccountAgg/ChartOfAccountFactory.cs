/*
 * Builds new, unsaved ChartOfAccount entities from loose arguments, either as a top-level account
 * whose type is passed in or as a child whose type is copied from a parent account. Both overloads
 * cast the enum arguments to short for storage. They also turn a Guid.Empty cost distribution rule
 * or currency id into null, stamp CreatedDate with local time and generate the identity before
 * returning. The child overload then links the parent.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg
{
    public static class ChartOfAccountFactory
    {
        /// <summary>
        /// Both optional ids treat null and Guid.Empty the same way: currencyId = Guid.Empty is
        /// stored as null, while any other Guid is kept as given.
        /// </summary>
        public static ChartOfAccount CreateChartOfAccount(ChartOfAccountType accountType, ChartOfAccountCategory accountCategory, int accountCode, string accountName, string accountReference, bool isControlAccount, bool isReconciliationAccount, bool postAutomaticallyOnly, bool isConfidential, Guid? costDistributionRuleId, Guid? currencyId)
        {
            ChartOfAccount account = new ChartOfAccount()
            {
                AccountType = (short)accountType,
                AccountCategory = (short)accountCategory,
                AccountCode = accountCode,
                AccountName = accountName,
                AccountReference = accountReference,
                IsControlAccount = isControlAccount,
                IsReconciliationAccount = isReconciliationAccount,
                PostAutomaticallyOnly = postAutomaticallyOnly,
                IsConfidential = isConfidential,
                CostDistributionRuleId = costDistributionRuleId == Guid.Empty ? null : costDistributionRuleId,
                CurrencyId = currencyId == Guid.Empty ? null : currencyId,
                CreatedDate = DateTime.Now
            };
            account.GenerateNewIdentity();

            return (account);
        }

        /// <summary>
        /// AccountType is not a parameter here; it is read from parent, so parent must be non-null
        /// or the object initializer throws NullReferenceException before anything is created.
        /// </summary>
        public static ChartOfAccount CreateChartOfAccount(ChartOfAccount parent, ChartOfAccountCategory accountCategory, int accountCode, string accountName, string accountReference, bool isControlAccount, bool isReconciliationAccount, bool postAutomaticallyOnly, bool isConfidential, Guid? costDistributionRuleId, Guid? currencyId)
        {
            ChartOfAccount account = new ChartOfAccount()
            {
                AccountType = parent.AccountType,
                AccountCategory = (short)accountCategory,
                AccountCode = accountCode,
                AccountName = accountName,
                AccountReference = accountReference,
                IsControlAccount = isControlAccount,
                IsReconciliationAccount = isReconciliationAccount,
                PostAutomaticallyOnly = postAutomaticallyOnly,
                IsConfidential = isConfidential,
                CostDistributionRuleId = costDistributionRuleId == Guid.Empty ? null : costDistributionRuleId,
                CurrencyId = currencyId == Guid.Empty ? null : currencyId,
                CreatedDate = DateTime.Now
            };
            account.GenerateNewIdentity();
            // This runs after GenerateNewIdentity, so the parent link is made on an account that
            // already has its own id.
            account.SetParentChartOfAccount(parent);

            return (account);
        }

    }
}
