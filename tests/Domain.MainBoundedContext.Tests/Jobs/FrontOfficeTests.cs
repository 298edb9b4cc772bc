/*
 * Checks front-office query specifications and factories against an in-memory store. Each test
 * builds entities with the module factories, adjusts dates, statuses or other fields by hand to
 * place them just inside or outside a filter, adds them to a fresh InMemoryStore, and compares the
 * ids a specification returns with the expected set. Related records such as cashiers, payables,
 * customers, accounts and bank linkages are added to the same store alongside the records being
 * searched. The expected set shows which join, status, date boundary or text rule each
 * specification applies.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankLinkageAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.BankersChequeBookAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.CashWithdrawalRequestAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchEntryAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashierAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequisitionAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class FrontOfficeTests
    {
        /// <summary>
        /// Read once when the class loads, so every date in a test is measured from the same
        /// midnight.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Sorts the ids so an assertion compares sets and does not depend on the order the store
        /// returns records in.
        /// </summary>
        private static Guid[] Ids(params Entity[] records)
        {
            return records.Select(r => r.Id).OrderBy(id => id).ToArray();
        }

        /// <summary>
        /// Runs the specification against the store and sorts the resulting ids the same way as
        /// Ids, so the two arrays can be compared directly.
        /// </summary>
        private static Guid[] IdsOf<T>(InMemoryStore store, ISpecification<T> specification) where T : Entity
        {
            return store.Query(specification).Select(r => r.Id).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void PettyCashRequisitionsAreFoundByBranchReferenceAndDateRange()
        {
            var branchA = Guid.NewGuid();
            var tillA = PettyCashierFactory.CreatePettyCashier(branchA, Guid.NewGuid(), "Till A");
            var tillB = PettyCashierFactory.CreatePettyCashier(Guid.NewGuid(), Guid.NewGuid(), "Till B");
            // The requisition r2 on this locked till is still expected in the unfiltered search
            // below, so locking a cashier does not hide its requisitions from these queries.
            tillB.Lock();
            Assert.True(tillB.IsLocked);

            var r1 = PettyCashRequisitionFactory.CreatePettyCashRequisition(tillA.Id, 100m, "fuel", null, "INV-2024-001");
            var r2 = PettyCashRequisitionFactory.CreatePettyCashRequisition(tillB.Id, 50m, "tea", null, "inv-2024-002");
            var r3 = PettyCashRequisitionFactory.CreatePettyCashRequisition(tillA.Id, 70m, "rent", null, "RENT");
            var r4 = PettyCashRequisitionFactory.CreatePettyCashRequisition(tillA.Id, 10m, "old", null, "INV-2024-003");
            // Moved 40 days back so it falls outside the seven-day window but inside the -41 to
            // -30 day window used by the last assertion.
            r4.CreatedDate = Today.AddDays(-40);
            var r5 = PettyCashRequisitionFactory.CreatePettyCashRequisition(tillA.Id, 10m, "paid", null, "INV-2024-004");
            // Status 1 differs from the status 0 every query asks for, so r5 is never returned
            // despite a matching reference and date.
            r5.Status = 1;

            var store = new InMemoryStore();
            store.Add(tillA, tillB, r1, r2, r3, r4, r5);
            var start = Today.AddDays(-7);

            // Only r1 matches, because r2 belongs to a till in another branch and r3's reference
            // lacks the text; "inv-2024" matches "INV-2024-001", so case is ignored.
            Assert.Equal(Ids(r1), IdsOf(store, PettyCashRequisitionSpecifications.PettyCashRequisitionWithDateRangeAndFullText(start, Today, 0, "inv-2024", branchA)));
            // With no branch given, r2's lowercase reference also matches the uppercase text.
            Assert.Equal(Ids(r1, r2), IdsOf(store, PettyCashRequisitionSpecifications.PettyCashRequisitionWithDateRangeAndFullText(start, Today, 0, "INV-2024")));
            // Whitespace-only text is expected to act as no text filter, leaving the branch-A
            // requisitions dated within the week: r1 and r3.
            Assert.Equal(Ids(r1, r3), IdsOf(store, PettyCashRequisitionSpecifications.PettyCashRequisitionWithDateRangeAndFullText(start, Today, 0, " ", branchA)));
            // Narrows by cashier instead of branch and finds only the backdated r4.
            Assert.Equal(Ids(r4), IdsOf(store, PettyCashRequisitionSpecifications.PettyCashRequisitionWithPettyCashierIdAndDateRangeAndFullText(tillA.Id, Today.AddDays(-41), Today.AddDays(-30), 0, "2024")));
        }

        [Fact]
        public void QueableExpensePayableEntriesCountDayBoundariesAndNeedAnAuditedPayable()
        {
            ExpensePayable Payable(int status)
            {
                var payable = ExpensePayableFactory.CreateExpensePayable(Guid.NewGuid(), null, Guid.NewGuid(), null, null, null, null, 1, 100m, Today, "office", "DOC-1");
                payable.Status = status;
                return payable;
            }

            ExpensePayableEntry Entry(ExpensePayable payable, DateTime createdDate, int status = (int)Enumerations.BaseStatus.Activated)
            {
                var entry = ExpensePayableEntryFactory.CreateExpensePayableEntry(payable.Id, Guid.NewGuid(), Guid.NewGuid(), null, null, null, null, null, 1, 10m, "paper", null, "REF", false);
                entry.CreatedDate = createdDate;
                entry.Status = status;
                return entry;
            }

            var audited = Payable((int)Enumerations.BaseStatus.Audited);
            var notAudited = Payable((int)Enumerations.BaseStatus.Activated);
            // Created now, so it counts as today even for a window of zero days.
            var today = Entry(audited, DateTime.Now);
            // One minute before midnight lands on yesterday, so it is in the two-day window but
            // not the zero-day one.
            var lateYesterday = Entry(audited, Today.AddMinutes(-1));
            // Exactly midnight two days back is the earliest instant the two-day window still
            // includes.
            var twoDaysAgo = Entry(audited, Today.AddDays(-2));
            // One tick before that boundary, so it falls outside the two-day window.
            var threeDaysAgo = Entry(audited, Today.AddDays(-2).AddTicks(-1));
            // Dated now but Audited rather than Activated, so the queue queries are expected to
            // skip it.
            var auditedEntry = Entry(audited, DateTime.Now, (int)Enumerations.BaseStatus.Audited);
            // Dated now and Activated, but its payable is only Activated, not Audited, so it is
            // never queued.
            var underUnauditedPayable = Entry(notAudited, DateTime.Now);

            var store = new InMemoryStore();
            store.Add(audited, notAudited, today, lateYesterday, twoDaysAgo, threeDaysAgo, auditedEntry, underUnauditedPayable);

            // With zero days, only the entry from today qualifies.
            Assert.Equal(Ids(today), IdsOf(store, ExpensePayableEntrySpecifications.QueableExpensePayableEntries(0)));
            // Two days reaches back to midnight two days ago: today, lateYesterday and twoDaysAgo
            // qualify, while the entry one tick earlier does not.
            Assert.Equal(Ids(today, lateYesterday, twoDaysAgo), IdsOf(store, ExpensePayableEntrySpecifications.QueableExpensePayableEntries(2)));
            // This lookup filters by payable and by the Audited status passed in, returning only
            // auditedEntry.
            Assert.Equal(Ids(auditedEntry), IdsOf(store, ExpensePayableEntrySpecifications.ExpensePayableEntryWithExpensePayableId(audited.Id, (int)Enumerations.BaseStatus.Audited)));
        }

        [Fact]
        public void ExpensePayablesMatchNumericTextOnVoucherNumber()
        {
            var p1 = ExpensePayableFactory.CreateExpensePayable(Guid.NewGuid(), null, Guid.NewGuid(), null, null, null, null, 1, 10m, Today, "fuel", "DOC-1");
            p1.VoucherNumber = 77;
            var p2 = ExpensePayableFactory.CreateExpensePayable(Guid.NewGuid(), null, Guid.NewGuid(), null, null, null, null, 1, 10m, Today, "fuel", "DOC-2");
            p2.VoucherNumber = 78;

            var store = new InMemoryStore();
            store.Add(p1, p2);

            // Numeric text "77" is expected to match the voucher number 77 and not 78.
            Assert.Equal(Ids(p1), IdsOf(store, ExpensePayableSpecifications.ExpensePayablesWithStatus(0, Today, Today, "77")));
            // Text matches the document reference "DOC-2" regardless of case.
            Assert.Equal(Ids(p2), IdsOf(store, ExpensePayableSpecifications.ExpensePayablesWithStatus(0, Today, Today, "doc-2")));
        }

        [Fact]
        public void FactoriesStoreEmptyIdsAsNull()
        {
            // Every optional key is passed as Guid.Empty to see how the factory stores it.
            var entry = ExpensePayableEntryFactory.CreateExpensePayableEntry(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(),
                Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, 1, 1m, null, null, null, true);
            // The expected value is null, not Guid.Empty.
            Assert.Null(entry.SupplierId);
            Assert.Null(entry.ItemRegisterId);
            Assert.Null(entry.CustomerAccountId);
            Assert.Null(entry.CostCenterId);
            Assert.Null(entry.RevenueTaxId);

            var payable = ExpensePayableFactory.CreateExpensePayable(Guid.NewGuid(), Guid.Empty, Guid.NewGuid(), Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, 1, 1m, Today, null, null);
            Assert.Null(payable.PostingPeriodId);
            Assert.Null(payable.SupplierId);
            Assert.Null(payable.ItemRegisterId);
            Assert.Null(payable.CustomerAccountId);
            Assert.Null(payable.CostCenterId);

            var withdrawal = CashWithdrawalRequestFactory.CreateCashWithdrawalRequest(Guid.NewGuid(), Guid.Empty, Guid.Empty, 1, 1, 5m, null, null, null);
            Assert.Null(withdrawal.CustomerAccountId);
            Assert.Null(withdrawal.ChartOfAccountId);

            Assert.Null(FixedDepositFactory.CreateFixedDeposit(Guid.Empty, Guid.NewGuid(), Guid.NewGuid(), 1, 1, 1000m, 12, 8.5, null, null).FixedDepositTypeId);
            Assert.Null(PettyCashRequestFactory.CreatePettyCashRequest(Guid.Empty, Guid.NewGuid(), 5m, null, null, null).BranchId);

            var typeId = Guid.NewGuid();
            // A non-empty id is kept as given, so only Guid.Empty becomes null.
            Assert.Equal(typeId, FixedDepositFactory.CreateFixedDeposit(typeId, Guid.NewGuid(), Guid.NewGuid(), 1, 1, 1000m, 12, 8.5, null, null).FixedDepositTypeId);
        }

        [Fact]
        public void EmolumentBatchEntriesAreSearchedByTheChosenCustomerFilter()
        {
            Customer NewCustomer(int memberNumber, int accountNumber, string reference2, string firstName)
            {
                var customer = new Customer { MemberNumber = memberNumber, AccountNumber = accountNumber, Reference2 = reference2, Individual = new Individual(firstName, "Doe", null, null) };
                // Identity is assigned by hand because the customer is built directly, not through
                // a factory.
                customer.GenerateNewIdentity();
                return customer;
            }

            var jane = NewCustomer(42, 123, "ALPHA", "Jane");
            var john = NewCustomer(7, 456, "beta", "John");
            var janeAccount = CustomerAccountFactory.CreateCustomerAccount(jane.Id, Guid.NewGuid(), null, null, "savings", null);
            var johnAccount = CustomerAccountFactory.CreateCustomerAccount(john.Id, Guid.NewGuid(), null, null, "savings", null);
            var batch = EmolumentBatchFactory.CreateEmolumentBatch(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "MAY", 1);
            var e1 = EmolumentBatchEntryFactory.CreateEmolumentBatchEntry(batch.Id, janeAccount.Id, "Jane", "R1");
            var e2 = EmolumentBatchEntryFactory.CreateEmolumentBatchEntry(batch.Id, johnAccount.Id, "John", "R2");
            var e3 = EmolumentBatchEntryFactory.CreateEmolumentBatchEntry(batch.Id, janeAccount.Id, "Jane", "R3");
            // Status 1 differs from the status 0 every search asks for, so e3 is always excluded
            // even though it belongs to Jane.
            e3.Status = 1;

            var store = new InMemoryStore();
            store.Add(jane, john, janeAccount, johnAccount, batch, e1, e2, e3);

            ISpecification<EmolumentBatchEntry> Spec(string text, CustomerFilter filter) =>
                EmolumentBatchEntrySpecifications.EmolumentBatchEntryWithEmolumentBatchId(batch.Id, 0, text, (int)filter);

            // "M-0042" is expected to match Jane's member number 42 under the member-number
            // filter.
            Assert.Equal(Ids(e1), IdsOf(store, Spec("M-0042", CustomerFilter.AllByMemberNumberPrefix)));
            // The member-number filter also matches Jane's Reference2 "ALPHA" by the prefix "alp",
            // ignoring case.
            Assert.Equal(Ids(e1), IdsOf(store, Spec("alp", CustomerFilter.AllByMemberNumberPrefix)));
            // "001-000456-01" is expected to match John's account number 456.
            Assert.Equal(Ids(e2), IdsOf(store, Spec("001-000456-01", CustomerFilter.AllByAccountNumberPrefix)));
            Assert.Equal(Ids(e2), IdsOf(store, Spec("JOH", CustomerFilter.AllByIndividualFirstName)));
            // Under the Account filter, the text "zzz" is not applied, so both status-0 entries
            // come back.
            Assert.Equal(Ids(e1, e2), IdsOf(store, Spec("zzz", CustomerFilter.Account)));
            // Whitespace text is treated as no text, returning both status-0 entries.
            Assert.Equal(Ids(e1, e2), IdsOf(store, Spec("  ", CustomerFilter.AllByIndividualFirstName)));
        }

        [Fact]
        public void BankersChequeBooksAreFoundInAnyListedBranchByTextAnywhereInABankColumn()
        {
            BankLinkage Linkage(Guid branchId, string bankName)
            {
                // Each linkage gets the same account number and branch name, so the bank name is
                // the only column that tells them apart.
                var linkage = new BankLinkage { BranchId = branchId, BankName = bankName, BankAccountNumber = "0100-55", BankBranchName = "Main" };
                linkage.GenerateNewIdentity();
                return linkage;
            }

            Guid branchA = Guid.NewGuid(), branchB = Guid.NewGuid();
            var equity = Linkage(branchA, "Equity Bank");
            var coop = Linkage(branchB, "Co-op Bank");
            var other = Linkage(Guid.NewGuid(), "Equity Bank");
            var b1 = BankersChequeBookFactory.CreateBankersChequeBook(equity.Id, 50, 1, null);
            var b2 = BankersChequeBookFactory.CreateBankersChequeBook(coop.Id, 50, 51, null);
            var b3 = BankersChequeBookFactory.CreateBankersChequeBook(other.Id, 50, 101, null);

            var store = new InMemoryStore();
            store.Add(equity, coop, other, b1, b2, b3);

            // With no text, the branch list alone picks the books whose linkages are in branch A
            // or B.
            Assert.Equal(Ids(b1, b2), IdsOf(store, BankersChequeBookSpecifications.BankersChequeBookFullText(null, branchA, branchB)));
            // With no branches given, every branch is searched, and "equity" matches both Equity
            // Bank linkages regardless of case.
            Assert.Equal(Ids(b1, b3), IdsOf(store, BankersChequeBookSpecifications.BankersChequeBookFullText("equity")));
            // Text and branches combine: only the Equity linkage in branch A passes both.
            Assert.Equal(Ids(b1), IdsOf(store, BankersChequeBookSpecifications.BankersChequeBookFullText("EQUITY", branchA, branchB)));
        }
    }
}
