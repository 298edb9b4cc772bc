/*
 * Checks that the accounts factories, entity state changes and query specifications together find
 * the intended records. Each test builds entities through the factories or the helpers at the
 * bottom, puts them in one InMemoryStore, runs a specification through Query, and compares the Ids
 * returned with the Ids expected. The From and To fields give the date window that the date-ranged
 * specifications share. Records that keep their default creation time land inside that window, and
 * records whose CreatedDate is moved back 10 or more days land outside it. Many assertions also
 * pin down how search text is read: case-insensitive, blank text ignored, and numeric text matched
 * against member, account, serial or batch numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;
using RecFilter = Infrastructure.Crosscutting.Framework.Utils.AlternateChannelReconciliationEntryFilter;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    using AccountsModule.Aggregates.AccruedInterestBatchAgg;
    using AccountsModule.Aggregates.AccruedInterestBatchEntryAgg;
    using AccountsModule.Aggregates.AlternateChannelActivationRequestAgg;
    using AccountsModule.Aggregates.AlternateChannelReconciliationEntryAgg;
    using AccountsModule.Aggregates.BankReconciliationEntryAgg;
    using AccountsModule.Aggregates.BankToBankRequestAgg;
    using AccountsModule.Aggregates.ChartOfAccountAgg;
    using AccountsModule.Aggregates.CommissionSplitAgg;
    using AccountsModule.Aggregates.CreditBatchEntryAgg;
    using AccountsModule.Aggregates.CustomerAccountAgg;
    using AccountsModule.Aggregates.DebitTypeAgg;
    using AccountsModule.Aggregates.DirectDebitRequestLogAgg;
    using AccountsModule.Aggregates.InterAccountTransferBatchAgg;
    using AccountsModule.Aggregates.InterAccountTransferBatchEntryAgg;
    using AdministrationModule.Aggregates.BranchAgg;
    using RegistryModule.Aggregates.CustomerAgg;
    using ValueObjects;

    public class AccountsTests
    {
        /// <summary>
        /// The window runs from midnight yesterday to midnight today. Records created at
        /// DateTime.Now later today are still expected to fall inside it, so the specifications
        /// must treat To as covering the whole of that day.
        /// </summary>
        private static readonly DateTime From = DateTime.Today.AddDays(-1);
        private static readonly DateTime To = DateTime.Today;

        /// <summary>
        /// Covers several things in one pass: a child chart of account inheriting from its parent,
        /// locking a debit type, and three searches that each exclude their non-matches by
        /// different means (name, date and amount).
        /// </summary>
        [Fact]
        public void AccountsJob_FactoriesStateAndSpecificationsFindTheRightRecords()
        {
            var branch = BranchFactory.CreateBranch(null, null, "Head Office", null);
            // Passing the parent entity instead of a type makes the factory copy the parent's Id
            // into ParentId and reuse its AccountType. The two asserts that follow check exactly
            // that.
            var bank = ChartOfAccountFactory.CreateChartOfAccount((ChartOfAccountType)1, (ChartOfAccountCategory)2, 1000, "Bank Balances", "BB", true, true, false, false, null, null);
            var equity = ChartOfAccountFactory.CreateChartOfAccount(bank, (ChartOfAccountCategory)3, 1010, "Equity Bank Current", "EQ", false, true, false, false, null, null);
            Assert.Equal(bank.Id, equity.ParentId);
            Assert.Equal(bank.AccountType, equity.AccountType);

            // The member number is 42, the account number 7 and the serial number 1. The other
            // tests use the same argument order.
            var customer = NewCustomer(42, 7, 1, "r1", "r2");
            var account = NewAccount(customer);
            var debitType = DebitTypeFactory.CreateDebitType("Ledger fee", account.CustomerAccountType);
            debitType.Lock();
            Assert.True(debitType.IsLocked);

            var batch = InterAccountTransferBatchFactory.CreateInterAccountTransferBatch(branch.Id, 1, "Month end", 0);
            var toEquity = Entry(batch.Id, account.Id, equity.Id);
            // The entry has no customer account and is linked to the parent chart, whose name does
            // not contain the search text, so it is the non-match for the name search below.
            var toBank = Entry(batch.Id, null, bank.Id);

            // All three requests share one chart and the same amount. Each differs from the others
            // in one thing only: old in CreatedDate, other in reference prefix and TotalAmount.
            var recent = Request(equity.Id, "TRX-001", 500m);
            var old = Request(equity.Id, "TRX-002", 500m);
            old.CreatedDate = DateTime.Now.AddDays(-10);
            var other = Request(equity.Id, "PAY-003", 500m);
            // Request passes the same value as both TotalAmount and PaymentAmount. Only
            // TotalAmount is raised here, so the amount search below must read TotalAmount.
            other.TotalAmount = 750m;

            var store = new InMemoryStore();
            store.Add(branch, bank, equity, customer, account, debitType, batch, toEquity, toBank, recent, old, other);

            // The entries hold only chart Ids, so a ChartOfAccountName search has to reach the
            // stored chart of account. The lower-case text is expected to match only the child
            // chart's mixed-case name.
            Assert.Equal(Ids(toEquity), Ids(store.Query(InterAccountTransferBatchEntrySpecifications.InterAccountTransferBatchEntryWithInterAccountTransferBatchId(
                batch.Id, 0, "equity", (int)InterAccountTransferBatchEntryFilter.ChartOfAccountName))));
            // Status 0 is the default, because the factory never sets Status. Both recent and old
            // match the text, but old was created 10 days ago, so only recent is left.
            Assert.Equal(Ids(recent), Ids(store.Query(BankToBankRequestSpecifications.BankToBankRequestWithStatus(
                0, From, To, "trx", (int)BankToBankRequestFilter.TransactionReferenceCode))));
            // The text "750" is expected to match TotalAmount 750 and not the 500 on the other two
            // requests.
            Assert.Equal(Ids(other), Ids(store.Query(BankToBankRequestSpecifications.BankToBankRequestWithStatus(
                0, From, To, "750", (int)BankToBankRequestFilter.TotalValueAmount))));
        }

        /// <summary>
        /// The argument 3 is a cap in days, so entries created 10 days ago drop out. An entry is
        /// also expected to need a parent batch with the right status, not just its own Authorized
        /// status.
        /// </summary>
        [Fact]
        public void QueueSpecifications_KeepOnlyRecordsCreatedWithinDaysCap()
        {
            var batch = InterAccountTransferBatchFactory.CreateInterAccountTransferBatch(Guid.NewGuid(), 1, "Queue", 0);
            // Only this batch is Authorized. The other batch gets status 9, and the entry under it
            // is expected to be excluded even though the entry itself is Authorized.
            batch.Status = (byte)ApprovalStatus.Authorized;
            var pending = InterAccountTransferBatchFactory.CreateInterAccountTransferBatch(Guid.NewGuid(), 1, "Pending", 0);
            pending.Status = 9;
            var fresh = Entry(batch.Id, null, null);
            var stale = Entry(batch.Id, null, null);
            stale.CreatedDate = DateTime.Now.AddDays(-10);
            var unauthorized = Entry(pending.Id, null, null);
            // Every entry gets the same Authorized status, so only parent batch status and age are
            // left to tell them apart.
            foreach (var entry in new[] { fresh, stale, unauthorized })
                entry.Status = (byte)Status.Authorized;

            var accrual = Accrual(Guid.NewGuid(), "June");
            // Accrued entries keep their factory default status. Here the parent batch being
            // Active and the entry's age decide what is queued.
            accrual.Status = (byte)AccruedInterestBatchStatus.Active;
            var queued = Accrued(accrual.Id, Guid.NewGuid());
            var expired = Accrued(accrual.Id, Guid.NewGuid());
            expired.CreatedDate = DateTime.Now.AddDays(-10);

            var store = new InMemoryStore();
            store.Add(batch, pending, fresh, stale, unauthorized, accrual, queued, expired);

            Assert.Equal(Ids(fresh), Ids(store.Query(InterAccountTransferBatchEntrySpecifications.QueableInterAccountTransferBatchEntries(3))));
            Assert.Equal(Ids(queued), Ids(store.Query(AccruedInterestBatchEntrySpecifications.QueableAccruedInterestBatchEntries(3))));
        }

        [Fact]
        public void AccruedInterestEntrySearch_MatchesNumericTextAgainstMemberAndAccountNumbers()
        {
            var c42 = NewCustomer(42, 7, 1, "R1-xyz", "north");
            var c7 = NewCustomer(7, 123, 2, "abc-ref", "south");
            var a42 = NewAccount(c42);
            var a7 = NewAccount(c7);
            var batch = Accrual(Guid.NewGuid(), "June");
            var e42 = Accrued(batch.Id, a42.Id);
            var e7 = Accrued(batch.Id, a7.Id);
            var store = new InMemoryStore();
            store.Add(c42, c7, a42, a7, batch, e42, e7);

            // Each call searches the same batch with status 0 and changes only the text and the
            // CustomerFilter value.
            Func<string, CustomerFilter, Guid[]> find = (text, filter) => Ids(store.Query(
                AccruedInterestBatchEntrySpecifications.AccruedInterestBatchEntryWithAccruedInterestBatchId(batch.Id, 0, text, (int)filter)));

            // A prefixed, zero-padded member number is expected to find member 42 and not member
            // 7.
            Assert.Equal(Ids(e42), find("M-0042", CustomerFilter.MemberNumber));
            // Under the MemberNumber filter, the second reference is searched too,
            // case-insensitively.
            Assert.Equal(Ids(e7), find("SOUTH", CustomerFilter.MemberNumber));
            // A dashed account-number string containing 123 is expected to find the customer whose
            // account number is 123.
            Assert.Equal(Ids(e7), find("001-000123-01", CustomerFilter.AccountNumber));
            // Under the AccountNumber filter, the first reference is also searched.
            Assert.Equal(Ids(e7), find("ABC", CustomerFilter.AccountNumber));
            // Under the Account filter this text is expected to leave both entries in the result.
            Assert.Equal(Ids(e42, e7), find("M-0042", CustomerFilter.Account));
            // Text that is only whitespace applies no text filter, so every entry in the batch
            // comes back.
            Assert.Equal(Ids(e42, e7), find("  ", CustomerFilter.MemberNumber));
        }

        [Fact]
        public void ActivationRequestSearch_ReadsAccountAndMemberNumbersAndNamesWithinDateRange()
        {
            var c42 = NewCustomer(42, 7, 1, "R1-xyz", "north");
            var c7 = NewCustomer(7, 123, 2, "abc-ref", "south");
            // Only this customer gets an individual, so name searches can find r42 only through
            // its surname.
            c42.Individual = new Individual("Jane", "Wanjiru", null, null);
            var r42 = ActivationRequest(c42, "acc12");
            var r7 = ActivationRequest(c7, null);
            var old = ActivationRequest(c7, null);
            // Moved 30 days back, old falls outside the From–To window, so no assertion below
            // should return it.
            old.CreatedDate = DateTime.Now.AddDays(-30);
            var store = new InMemoryStore();
            store.Add(c42, c7, r42, r7, old);

            Func<string, CustomerFilter, Guid[]> find = (text, filter) => Ids(store.Query(
                AlternateChannelActivationRequestSpecifications.AlternateChannelActivationRequestFullText(From, To, text, (int)filter)));

            // Under MemberName, account-number text still finds the customer with account number
            // 123.
            Assert.Equal(Ids(r7), find("001-000123-01", CustomerFilter.MemberName));
            Assert.Equal(Ids(r42), find("wanjiru", CustomerFilter.MemberName));
            Assert.Equal(Ids(r42), find("M-0042", CustomerFilter.MemberNumber));
            Assert.Equal(Ids(r7), find("ABC", CustomerFilter.UserReference1));
            // Under the Account filter both requests in the window are returned, although only one
            // customer's reference contains the text.
            Assert.Equal(Ids(r42, r7), find("xyz", CustomerFilter.Account));

            // The factory stores the bill reference in upper case, so the exact lookup that
            // follows passes the upper-case form.
            Assert.Equal("ACC12", r42.BillReference);
            Assert.Equal(Ids(r42), Ids(store.Query(AlternateChannelActivationRequestSpecifications
                .AlternateChannelActivationRequestWithAlternateChannelTypeAndOriginAndBillReference(1, 3, "ACC12"))));
        }

        /// <summary>
        /// Every factory here is expected to turn a Guid.Empty foreign key into null instead of
        /// storing the empty Guid.
        /// </summary>
        [Fact]
        public void Factories_StoreEmptyGuidsAsNull()
        {
            var coa = ChartOfAccountFactory.CreateChartOfAccount((ChartOfAccountType)1, (ChartOfAccountCategory)1, 1, "Cash", "C", false, false, false, false, Guid.Empty, Guid.Empty);
            Assert.Null(coa.CostDistributionRuleId);
            Assert.Null(coa.CurrencyId);

            Assert.Null(CustomerAccountFactory.CreateCustomerAccount(Guid.NewGuid(), Guid.NewGuid(), Guid.Empty, null, "d", "r").LoanCaseId);

            var credit = CreditBatchEntryFactory.CreateCreditBatchEntry(Guid.NewGuid(), Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, 1m, 0m, 0m, "b", "r");
            Assert.Equal(new Guid?[] { null, null, null, null }, new[] { credit.ParentId, credit.CustomerAccountId, credit.ChartOfAccountId, credit.CostCenterId });

            var transfer = InterAccountTransferBatchEntryFactory.CreateInterAccountTransferBatchEntry(Guid.NewGuid(), Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, 0, 0, 0, 1m, "p", "s", "r");
            Assert.Equal(new Guid?[] { null, null, null, null }, new[] { transfer.CustomerAccountId, transfer.ContraCustomerAccountId, transfer.ChartOfAccountId, transfer.ContraChartOfAccountId });

            Assert.Null(BankReconciliationEntryFactory.CreateBankReconciliationEntry(Guid.NewGuid(), Guid.Empty).JournalEntryId);
            Assert.Null(RecEntry(Guid.NewGuid(), Guid.Empty, "p", 1m, "r").CustomerAccountId);
        }

        [Fact]
        public void AccruedInterestBatchSearch_AppliesBranchesTextAndBatchNumber()
        {
            var hq = BranchFactory.CreateBranch(null, null, "Head Office", null);
            var west = BranchFactory.CreateBranch(null, null, "Westlands", null);
            // Batch numbers are set after creation, so the numeric searches below can target them.
            var a = Accrual(hq.Id, "June accrual");
            a.BatchNumber = 1;
            var b = Accrual(west.Id, "June west");
            b.BatchNumber = 2;
            var old = Accrual(hq.Id, "January");
            old.BatchNumber = 1024;
            // Created 40 days ago, the January batch is outside the window whatever text or
            // branches are given.
            old.CreatedDate = DateTime.Now.AddDays(-40);
            var store = new InMemoryStore();
            store.Add(hq, west, a, b, old);

            Func<string, Guid[], Guid[]> find = (text, branches) => Ids(store.Query(
                AccruedInterestBatchSpecifications.AccruedInterestBatchesWithDateRangeAndStatus(From, To, 0, text, branches)));

            // A branch list restricts results to batches of those branches, so the other branch's
            // June batch drops out.
            Assert.Equal(Ids(a), find("june", new[] { hq.Id }));
            // An empty branch array is expected to apply no branch restriction.
            Assert.Equal(Ids(a, b), find("JUNE", new Guid[0]));
            // A null branch list also applies no restriction. The text is matched against the
            // branch description rather than the batch reference.
            Assert.Equal(Ids(b), find("westlands", null));
            // Numeric text is expected to match the batch number 2.
            Assert.Equal(Ids(b), find("2", new[] { west.Id }));
            // The grouped form of 1024 finds nothing here: the batch with number 1024 is both
            // outside the window and in the other branch.
            Assert.Empty(find("1,024", new[] { west.Id }));
            Assert.Equal(Ids(a, b), find(" ", null));
        }

        [Fact]
        public void ReconciliationEntrySearch_SwitchesOnFilter()
        {
            var customer = NewCustomer(7, 123, 9, "r1", "r2");
            var account = NewAccount(customer);
            var period = Guid.NewGuid();
            var matched = RecEntry(period, account.Id, "4111-2222", 1500m, "matched");
            var orphan = RecEntry(period, null, "5500-9999", 250m, "card unknown");
            var store = new InMemoryStore();
            store.Add(customer, account, matched, orphan);

            // Each call searches the same period and changes only the filter and the text.
            Func<RecFilter, string, Guid[]> find = (filter, text) => Ids(store.Query(
                AlternateChannelReconciliationEntrySpecifications.AlternateChannelReconciliationEntryFullText(period, (int)filter, text)));

            Assert.Equal(Ids(orphan), find(RecFilter.PrimaryAccountNumber, "5500"));
            // The serial number is reached through the entry's customer account and then its
            // customer. The orphan entry has no account, so it cannot match.
            Assert.Equal(Ids(matched), find(RecFilter.CustomerSerialNumber, "9"));
            Assert.Equal(Ids(orphan), find(RecFilter.Amount, "250"));
            // Text that cannot be read as an amount applies no filter under Amount, so both
            // entries come back.
            Assert.Equal(Ids(matched, orphan), find(RecFilter.Amount, "n/a"));
            // A filter value with no matching enum member still performs a search, and here it
            // finds the orphan by its remarks, case-insensitively.
            Assert.Equal(Ids(orphan), find((RecFilter)99, "UNKNOWN"));
        }

        /// <summary>
        /// The two amounts differ only by a decimal point. Matching the N2 text to just the
        /// 12500.50 entry shows that separators are not stripped into one run of digits.
        /// </summary>
        [Fact]
        public void ReconciliationAmountSearch_KeepsTheDecimalSeparator()
        {
            var period = Guid.NewGuid();
            var withCents = RecEntry(period, null, "4111", 12500.50m, "cents");
            var digitsRunTogether = RecEntry(period, null, "4112", 1250050m, "whole");
            var store = new InMemoryStore();
            store.Add(withCents, digitsRunTogether);

            // N2 uses the current culture's group and decimal separators, so the text is built the
            // same way a display would format it.
            Assert.Equal(Ids(withCents), Ids(store.Query(AlternateChannelReconciliationEntrySpecifications.AlternateChannelReconciliationEntryFullText(
                period, (int)RecFilter.Amount, 12500.50m.ToString("N2")))));
        }

        [Fact]
        public void TextFilters_SearchTheFieldTheyName()
        {
            // Both logs contain the search text, but in different argument positions of the
            // factory. Only byReference has it in the position the Reference filter reads, so a
            // match on byBranchCode would mean the wrong field was searched.
            var byReference = DirectDebitRequestLogFactory.CreateDirectDebitRequestLog(null, null, null, null, null, null, null, null, null, null, null, null,
                null, "BR-07", null, null, null, null, null, null, null, "DD-2026-07", null, null, null, null, null, null, null, null, null);
            var byBranchCode = DirectDebitRequestLogFactory.CreateDirectDebitRequestLog(null, null, null, null, null, null, null, null, null, null, null, null,
                null, "DD-07", null, null, null, null, null, null, null, "X", null, null, null, null, null, null, null, null, null);
            var commission = Guid.NewGuid();
            var excise = CommissionSplitFactory.CreateCommissionSplit(commission, Guid.NewGuid(), "Excise duty", 10, false);
            var income = CommissionSplitFactory.CreateCommissionSplit(commission, Guid.NewGuid(), "Fee income", 90, true);
            var store = new InMemoryStore();
            store.Add(byReference, byBranchCode, excise, income);

            Assert.Equal(Ids(byReference), Ids(store.Query(DirectDebitRequestLogSpecifications.DirectDebitRequestLogesWithStatusDateAndFilter(
                From, To, "DD-", (int)DirectDebitRequestLogFilter.Reference))));
            // The lower-case text is expected to match only the split whose description starts
            // with that word.
            Assert.Equal(Ids(excise), Ids(store.Query(CommissionSplitSpecifications.CommissionSplitWithLevyIdAndFilterText(commission, "excise"))));
        }

        /// <summary>
        /// Every accrual shares branch-independent defaults, and only branch and reference vary.
        /// </summary>
        private static AccruedInterestBatch Accrual(Guid branchId, string reference)
            => AccruedInterestBatchFactory.CreateAccruedInterestBatch(branchId, Guid.NewGuid(), 6, reference, 0);

        private static AccruedInterestBatchEntry Accrued(Guid batchId, Guid customerAccountId)
            => AccruedInterestBatchEntryFactory.CreateAccruedInterestBatchEntry(batchId, customerAccountId, 1m);

        /// <summary>
        /// The trace, retrieval and reference values are the same for every entry, so searches can
        /// tell entries apart only by PAN, amount, remarks or account.
        /// </summary>
        private static AlternateChannelReconciliationEntry RecEntry(Guid period, Guid? customerAccountId, string pan, decimal amount, string remarks)
            => AlternateChannelReconciliationEntryFactory.CreateAlternateChannelReconciliationEntry(period, customerAccountId, pan, "STAN", "RRN", amount, "REF", remarks, DateTime.Now);

        /// <summary>
        /// The customer is built with an initializer rather than a factory, so GenerateNewIdentity
        /// is called here to give it the Id that accounts and entries reference.
        /// </summary>
        private static Customer NewCustomer(int memberNumber, int accountNumber, int serialNumber, string reference1, string reference2)
        {
            var c = new Customer { MemberNumber = memberNumber, AccountNumber = accountNumber, SerialNumber = serialNumber, Reference1 = reference1, Reference2 = reference2 };
            c.GenerateNewIdentity();
            return c;
        }

        /// <summary>
        /// Each call creates a fresh account type Id, so no two accounts made here share a type.
        /// </summary>
        private static CustomerAccount NewAccount(Customer customer)
            => CustomerAccountFactory.CreateCustomerAccount(customer.Id, Guid.NewGuid(), null, new CustomerAccountType(1, Guid.NewGuid(), 1), "Savings", "SAV");

        private static InterAccountTransferBatchEntry Entry(Guid batchId, Guid? customerAccountId, Guid? chartOfAccountId)
            => InterAccountTransferBatchEntryFactory.CreateInterAccountTransferBatchEntry(batchId, customerAccountId, null, chartOfAccountId, null, 1, 2, 0, 100m, "Transfer", "Sweep", "R");

        /// <summary>
        /// The amount goes to both TotalAmount and PaymentAmount. The date strings are stored as
        /// given, because the request keeps them as text.
        /// </summary>
        private static BankToBankRequest Request(Guid? chartOfAccountId, string code, decimal amount)
            => BankToBankRequestFactory.CreateBankToBankRequest(null, chartOfAccountId, code, "2026-01-01", amount, "KES", "DOC", "01", "001", "2026-01-01",
                "PAY", "P1", "EFT", amount, "info", "0123", "Jane", "INS", "Society", "STAN", null);

        private static AlternateChannelActivationRequest ActivationRequest(Customer customer, string billReference)
        {
            var payload = new ActivationRequestPayload(3, null, "TX", "ID", "Jane", null, "Doe", "1990", null, null, null);
            return AlternateChannelActivationRequestFactory.CreateAlternateChannelActivationRequest(customer.Id, false, false, 1, billReference, payload, null, null);
        }

        /// <summary>
        /// Neither overload sorts, so an expected list passes only when it is written in the same
        /// order the query returns.
        /// </summary>
        private static Guid[] Ids(params Entity[] records) => records.Select(r => r.Id).ToArray();

        private static Guid[] Ids<T>(IEnumerable<T> records) where T : Entity => records.Select(r => r.Id).ToArray();
    }
}
