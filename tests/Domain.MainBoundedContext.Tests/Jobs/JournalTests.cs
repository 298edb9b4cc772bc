/*
 * Exercises the journal aggregate and the journal and entry archive search specifications against
 * an in-memory store. Post builds a journal through the factory and Entry attaches entries to its
 * collection. Archive copies a journal into a JournalArchive that shares its Id and SequentialId,
 * and EntryArchive adds entry rows keyed by that archive's Id. Tests put these records in the
 * per-test store and check, through Found, which ids a specification returns and in what order.
 * The remaining tests check the journal's own rules: the integrity hash, audit stamping, the cache
 * key, duplicate copying, entry balance, and the factory's rules for the channel link and the
 * value date.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;
using static Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg.JournalArchiveSpecifications;
using static Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg.JournalEntryArchiveSpecifications;
using Code = Infrastructure.Crosscutting.Framework.Utils.SystemTransactionCode;
using Module = Infrastructure.Crosscutting.Framework.Utils.ModuleNavigationItemCode;

namespace Domain.MainBoundedContext.Tests.Jobs;

public class JournalTests
{
    /// <summary>
    /// Posting period and default branch for every journal Post builds. Because they are static,
    /// they hold one value across all tests of a run.
    /// </summary>
    private static readonly Guid PeriodId = Guid.NewGuid(), BranchId = Guid.NewGuid();
    /// <summary>
    /// Read once, so every date range and backdated value in the class counts from the same
    /// midnight.
    /// </summary>
    private static readonly DateTime Today = DateTime.Today;

    // By default a cash-withdrawal approval from the Branch module, which keeps its generated identity.
    private static Journal Post(Guid? channelLogId = null, Code code = Code.CashWithdrawalApproval, Module module = Module.Branch, Guid? parentId = null,
        bool isReversal = false, DateTime? valueDate = null, Guid? branchId = null, decimal total = 1000m) =>
        JournalFactory.CreateJournal(parentId, PeriodId, branchId ?? BranchId, channelLogId, total, "loan disbursement",
            "via teller", "ref-001", (int)module, (int)code, valueDate, TestSupport.Header(), isReversal: isReversal);

    /// <summary>
    /// Adds the entry to the journal's own collection, which is what ValidateDoubleEntries,
    /// Auditify, CreateCacheKey and MaterializeDuplicate read. CreatedBy stays null unless given,
    /// so Auditify has something to stamp. chartId defaults to Guid.Empty.
    /// </summary>
    private static JournalEntry Entry(Journal journal, decimal amount, string createdBy = null, Guid chartId = default)
    {
        var entry = new JournalEntry { JournalId = journal.Id, ChartOfAccountId = chartId, Amount = amount, CreatedBy = createdBy, CreatedDate = journal.CreatedDate };
        // Each entry gets its own fresh identity, and the duplicate test expects that id to be
        // carried over unchanged.
        entry.GenerateNewIdentity();
        journal.JournalEntries.Add(entry);
        return entry;
    }

    /// <summary>
    /// Copies the period, branch, total and channel log id from the journal. createdDate is a
    /// parameter so a test can place an archive outside the searched day. A journal without a
    /// channel log id is archived with Guid.Empty.
    /// </summary>
    private static JournalArchive Archive(Journal j, DateTime createdDate)
    {
        var archive = new JournalArchive { PostingPeriodId = j.PostingPeriodId, BranchId = j.BranchId, TotalValue = j.TotalValue,
            AlternateChannelLogId = j.AlternateChannelLogId ?? Guid.Empty, CreatedDate = createdDate };
        // The archive takes the journal's Id and SequentialId instead of a new identity, so an
        // archive matches its journal by id.
        archive.ChangeCurrentIdentity(j.Id, j.SequentialId);
        return archive;
    }

    /// <summary>
    /// The entry row is keyed to the archive's Id. ValueDate falls back to the archive's creation
    /// time, and the account and reference ids default to Guid.Empty.
    /// </summary>
    private static JournalEntryArchive EntryArchive(JournalArchive j, Guid chartId, Guid accountId = default, Guid referenceId = default, DateTime? valueDate = null)
    {
        var entry = new JournalEntryArchive { JournalArchiveId = j.Id, ChartOfAccountId = chartId, CustomerAccountId = accountId,
            ReferenceId = referenceId, ValueDate = valueDate ?? j.CreatedDate, CreatedDate = j.CreatedDate };
        // Unlike Archive, each entry archive gets a fresh identity.
        entry.GenerateNewIdentity();
        return entry;
    }

    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test starts from an empty
    /// store.
    /// </summary>
    private readonly InMemoryStore store = new InMemoryStore();

    /// <summary>
    /// Assert.Equal over two sequences compares element by element. The expected entities must
    /// therefore be listed in the order the store returns them, and any extra or missing match
    /// fails.
    /// </summary>
    private void Found<T>(ISpecification<T> spec, params Entity[] expected) where T : Entity =>
        Assert.Equal(expected.Select(e => e.Id), store.Query(spec).Select(x => x.Id));

    [Fact]
    public void Journals_ArePostedArchivedAndFoundByBranchAndDateRange()
    {
        var nairobi = BranchFactory.CreateBranch(null, null, "Nairobi Main", null);
        var mombasa = BranchFactory.CreateBranch(null, null, "Mombasa Road", null);
        Guid cash = Guid.NewGuid(), loans = Guid.NewGuid();
        // Branches are stored next to the archives so the branch-name filters have names to match
        // against.
        store.Add(nairobi, mombasa);
        // Three postings: index 0 from the first branch and index 1 from the second, both dated
        // now, and index 2 from the first branch again but archived 40 days back.
        var archives = new[] { nairobi, mombasa, nairobi }.Select((branch, i) =>
        {
            var journal = Post(branchId: branch.Id);
            // A 1000 debit to cash and a 1000 credit to loans, so each journal balances and has
            // exactly one entry per chart.
            Entry(journal, 1000m, chartId: cash);
            Entry(journal, -1000m, chartId: loans);
            journal.Auditify();
            // For i = 0 and 1 the archive keeps the journal's creation time. i = 2 gets Today
            // minus 40 days, which is outside every Today-to-Today range below.
            var archive = Archive(journal, i < 2 ? journal.CreatedDate : Today.AddDays(-40));
            store.Add(archive);
            // Only the chart id is carried to each entry archive. The cast lets the array fill the
            // Entity params.
            store.Add(journal.JournalEntries.Select(e => (Entity)EntryArchive(archive, e.ChartOfAccountId)).ToArray());
            return archive;
        }).ToArray();

        // "nairobi" matches "Nairobi Main", so the branch search ignores case. archives[2] has the
        // same branch but falls outside the range, and archives[1] belongs to the other branch.
        Found(JournalArchiveWithDateRangeAndFullText(Today, Today, "nairobi", (int)JournalFilter.Branch), archives[0]);
        // The cash chart gives one entry per archive, and " main" still matches only the first
        // branch. The creation-date column then drops the old archive, which leaves a single
        // entry.
        var cashEntries = store.Query(JournalEntryArchivesWithChartOfAccountIdAndDateRange(
            cash, Today, Today, " main", (int)JournalEntryFilter.BranchName, (int)TransactionDateFilter.CreatedDate));
        Assert.Equal(new[] { archives[0].Id }, cashEntries.Select(e => e.JournalArchiveId));
        // A lookup by archive id takes no date range and returns both entries in the order they
        // were stored.
        Assert.Equal(new[] { cash, loans }, store.Query(JournalEntryArchivesWithJournalArchiveIds(archives[1].Id)).Select(e => e.ChartOfAccountId));
    }

    [Fact]
    public void IntegrityHash_FollowsTheJournalsFieldsButNotSeconds()
    {
        // Each call builds a journal with the same channel log id and creation time, applies one
        // change, then hashes it. This code and module do not link the log id (see the factory
        // test), so every call gets a new Id. Equal hashes therefore also show that the Id is not
        // hashed.
        Journal Hashed(Action<Journal> change)
        {
            var journal = Post(Guid.Parse("5e1f0c1e-0000-4000-8000-000000000001"));
            // A fixed time replaces the one Post set, so both journals hash the same instant.
            journal.CreatedDate = new DateTime(2026, 3, 10, 9, 15, 5);
            change(journal);
            journal.GenerateIntegrityHash();
            return journal;
        }
        var hash = Hashed(j => { }).IntegrityHash;

        // The time is five seconds past the minute, so adding 50 lands at 55, still within the
        // same minute, and the hash must not change.
        Assert.Equal(hash, Hashed(j => j.CreatedDate = j.CreatedDate.AddSeconds(50)).IntegrityHash);
        // Each change touches exactly one field, and every one must move the hash. All these
        // fields therefore take part in it, including a nullable channel log id set to null and a
        // one-minute shift.
        var changes = new Action<Journal>[]
        {
            j => j.CreatedDate = j.CreatedDate.AddMinutes(1), j => j.TotalValue += 1, j => j.Reference = "ref-002",
            j => j.AlternateChannelLogId = null, j => j.EnvironmentIPAddress = "10.0.0.1",
            j => j.SequenceHint = 2, j => j.SuppressAccountAlert = true, j => j.TransactionCode = 7, j => j.LocalCurrency = 840,
        };
        Assert.All(changes, change => Assert.NotEqual(hash, Hashed(change).IntegrityHash));
    }

    [Fact]
    public void Auditify_StampsTheSystemUserOnlyWhereNamesAreBlank()
    {
        var anonymous = Post();
        // Both user names on the journal are blanked so Auditify has to fill them.
        anonymous.ApplicationUserName = anonymous.CreatedBy = null;
        var unsigned = Entry(anonymous, 10m);
        // This entry already names its creator and must keep it.
        var signed = Entry(anonymous, -10m, "teller");
        anonymous.Auditify();

        // Blank names on the journal and on the first entry become "___SYS___", while the named
        // entry is left alone.
        Assert.Equal(new[] { "___SYS___", "___SYS___", "___SYS___", "teller" },
            new[] { anonymous.ApplicationUserName, anonymous.CreatedBy, unsigned.CreatedBy, signed.CreatedBy });

        // This journal has non-blank names. Auditify keeps both: the user name Post gave it and
        // the creator set here.
        var named = Post();
        named.CreatedBy = "supervisor";
        named.Auditify();

        Assert.Equal(new[] { "clerk", "supervisor" }, new[] { named.ApplicationUserName, named.CreatedBy });
    }

    [Fact]
    public void CacheKey_IsBuiltFromTheJournalAndEntryHashes()
    {
        var journal = Post();
        var entry = Entry(journal, 5m);
        var key = journal.CreateCacheKey();

        // Repeated calls on an unchanged journal give the same key.
        Assert.Equal(key, journal.CreateCacheKey());
        // Setting only the entry's hash is enough to change the key.
        entry.IntegrityHash = "E1";
        var withEntryHash = journal.CreateCacheKey();
        journal.IntegrityHash = "other";
        // Three distinct keys show that both the entry hash and the journal hash feed the key.
        Assert.Equal(3, new[] { key, withEntryHash, journal.CreateCacheKey() }.Distinct().Count());
    }

    [Fact]
    public void MaterializeDuplicate_KeepsTheSourceIdentityAndCopiesEntries()
    {
        // The journal gets a channel log id, a parent and a value date, and the next line sets
        // lock and modification fields. This way the copy checks below compare non-default values.
        var journal = Post(Guid.NewGuid(), parentId: Guid.NewGuid(), valueDate: Today.AddDays(-1));
        (journal.IsLocked, journal.ModifiedBy, journal.ModifiedDate) = (true, "auditor", DateTime.Now);
        // The debit sets every optional entry field so the check on the first copied entry
        // compares real values. The credit stays bare.
        var debit = Entry(journal, 250m, "clerk", Guid.NewGuid());
        (debit.CustomerAccountId, debit.ReferenceType, debit.ReferenceId, debit.ValueDate, debit.Remarks, debit.IntegrityHash) =
            (Guid.NewGuid(), 3, Guid.NewGuid(), Today, "to savings", "E1");
        var credit = Entry(journal, -250m);

        var duplicate = journal.MaterializeDuplicate("duplicate posting");

        Assert.Equal("duplicate posting", duplicate.ExceptionMessage);
        // Every DuplicateJournal property that has a same-named Journal property, except the entry
        // collection, must hold the source's value. This covers Id, so the duplicate keeps the
        // source identity.
        Assert.All(typeof(DuplicateJournal).GetProperties().Where(p => p.Name != "JournalEntries" && typeof(Journal).GetProperty(p.Name) != null),
            p => Assert.Equal(typeof(Journal).GetProperty(p.Name).GetValue(journal), p.GetValue(duplicate)));

        // Copied entries keep their ids and their order.
        Assert.Equal(new[] { debit.Id, credit.Id }, duplicate.JournalEntries.Select(e => e.Id));
        // Each copy points to the duplicate through DuplicateJournalId, which equals the journal's
        // Id because the duplicate shares it.
        Assert.All(duplicate.JournalEntries, copy => Assert.Equal(journal.Id, copy.DuplicateJournalId));
        // Only the first copy is compared field by field, against the debit that has all its
        // optional fields filled.
        Assert.All(typeof(DuplicateJournalEntry).GetProperties().Where(p => typeof(JournalEntry).GetProperty(p.Name) != null),
            p => Assert.Equal(typeof(JournalEntry).GetProperty(p.Name).GetValue(debit), p.GetValue(duplicate.JournalEntries.First())));
    }

    [Fact]
    public void ValidateDoubleEntries_RequiresEntriesToBalance()
    {
        var journal = Post();
        Entry(journal, 1000m);
        var credit = Entry(journal, -1000m);

        // 1000 plus -1000 sums to zero, so the entries balance.
        Assert.True(journal.ValidateDoubleEntries());
        // Now 1000 plus -600 leaves 400, so validation fails.
        credit.Amount = -600m;
        Assert.False(journal.ValidateDoubleEntries());
    }

    [Fact]
    public void JournalFactory_LinksChannelIdentityAndCapsValueDate()
    {
        // Posts with a fresh log id and reports whether the factory used it as the journal's own
        // Id.
        bool Linked(Code code, Module module = Module.Branch, Guid? parentId = null, bool isReversal = false)
        {
            var logId = Guid.NewGuid();
            return Post(logId, code, module, parentId, isReversal).Id == logId;
        }

        // These codes link even from the Vault module, where some other codes do not.
        var alwaysLinked = new[] { Code.LoanBooking, Code.CashWithdrawal, Code.CashSales, Code.ChequeDeposit, Code.PosWithdrawal, Code.SavingDeposit,
            Code.FundsTransfer, Code.DirectCreditDeposit, Code.StandingInstructions, Code.StockPurchase, Code.StockSale };
        Assert.All(alwaysLinked, code => Assert.True(Linked(code, Module.Vault), code.ToString()));
        // CashDeposit links only from the Branch module, and CashWithdrawalApproval, checked next,
        // only from Vault.
        Assert.True(Linked(Code.CashDeposit, Module.Branch));
        Assert.False(Linked(Code.CashDeposit, Module.Vault));
        Assert.True(Linked(Code.CashWithdrawalApproval, Module.Vault));
        Assert.False(Linked(Code.CashWithdrawalApproval, Module.Branch));
        // The undefined code 99 does not link.
        Assert.False(Linked((Code)99));
        // A reversal, or a non-empty parent id, blocks the link even for LoanBooking. A Guid.Empty
        // parent counts as no parent.
        Assert.False(Linked(Code.LoanBooking, isReversal: true));
        Assert.False(Linked(Code.LoanBooking, parentId: Guid.NewGuid()));
        Assert.True(Linked(Code.LoanBooking, parentId: Guid.Empty));

        // A Guid.Empty log id is stored as null, and the journal gets a new, non-empty Id.
        var unlinked = Post(Guid.Empty, Code.LoanBooking, parentId: Guid.Empty);
        Assert.Null(unlinked.AlternateChannelLogId);
        Assert.NotEqual(Guid.Empty, unlinked.Id);

        // The value date defaults to the creation time and is capped at it.
        var future = Post(valueDate: DateTime.Now.AddDays(1));
        // Tomorrow's value date is cut back to the creation time.
        Assert.Equal(future.CreatedDate, future.ValueDate);
        // unlinked passed no value date, so it takes its creation time.
        Assert.Equal(unlinked.CreatedDate, unlinked.ValueDate);
        // A past value date is kept as given.
        Assert.Equal(Today.AddDays(-3), Post(valueDate: Today.AddDays(-3)).ValueDate);
    }

    [Fact]
    public void JournalArchiveSearch_ByTotalValueAndUnhandledInput()
    {
        // Two archives dated now, with totals 1500 and the default 1000, plus a 1500 archive 40
        // days old that the range excludes.
        var first = Archive(Post(total: 1500m), DateTime.Now);
        var second = Archive(Post(), DateTime.Now);
        store.Add(first, second, Archive(Post(total: 1500m), Today.AddDays(-40)));
        ISpecification<JournalArchive> Search(string text, JournalFilter filter) => JournalArchiveWithDateRangeAndFullText(Today, Today, text, (int)filter);

        // The comma-grouped "1,500" is read as 1500 and matches only the first archive.
        Found(Search("1,500", JournalFilter.TotalValue), first);
        // Text that is not an amount drops the total filter, leaving only the date range and so
        // both current archives.
        Found(Search("abc", JournalFilter.TotalValue), first, second);
        // An undefined filter value likewise adds no condition.
        Found(Search("1500", (JournalFilter)99), first, second);
        // Whitespace-only text adds no condition for the description filter either.
        Found(Search(" ", JournalFilter.PrimaryDescription), first, second);
    }

    [Fact]
    public void ChannelLogLookups_KeepOnlyLinkedRecordsWithinTheDaysCap()
    {
        var logs = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
        // logs[0] is two days old, logs[1] and logs[2] are from today, and stale reuses logs[0] at
        // 30 days, past the 7-day cap.
        var recent = Archive(Post(logs[0]), DateTime.Now.AddDays(-2));
        var current = Archive(Post(logs[1]), DateTime.Now);
        var unlisted = Archive(Post(logs[2]), DateTime.Now);
        var stale = Archive(Post(logs[0]), DateTime.Now.AddDays(-30));
        // There is one entry archive per archive, in the same order, so entries[i] belongs to the
        // i-th archive.
        var entries = new[] { recent, current, unlisted, stale }.Select(a => EntryArchive(a, Guid.NewGuid())).ToArray();
        store.Add(recent, current, unlisted, stale);
        store.Add(entries);

        // When ids are given, only archives for those ids within 7 days match. stale shares
        // logs[0] but is too old.
        Found(JournalArchiveWithAlternateChannelLogId(7, logs[0], logs[1]), recent, current);
        // With no ids the id filter is dropped, and only the 7-day cap applies.
        Found(JournalArchiveWithAlternateChannelLogId(7), recent, current, unlisted);
        Found(JournalEntryArchivesWithAlternateChannelLogId(7, logs[0], logs[1]), entries[0], entries[1]);
        // A null id array behaves like none, so the entries of the three archives inside the cap
        // match.
        Found(JournalEntryArchivesWithAlternateChannelLogId(7, null), entries.Take(3).ToArray());
    }

    [Fact]
    public void EntryArchiveSearch_ByAccountReferenceNumbersAndDateColumn()
    {
        // One customer has only a member number and the other only an account number, so each
        // number search can match just one of them.
        var member = new Customer { MemberNumber = 123 };
        var other = new Customer { AccountNumber = 4568 };
        member.GenerateNewIdentity();
        other.GenerateNewIdentity();
        var savings = CustomerAccountFactory.CreateCustomerAccount(member.Id, BranchId, null, null, "Savings", "S1");
        var shares = CustomerAccountFactory.CreateCustomerAccount(other.Id, BranchId, null, null, "Shares", "S2");
        var journal = Archive(Post(), DateTime.Now);
        Guid cash = Guid.NewGuid(), loans = Guid.NewGuid(), referenceId = Guid.NewGuid();
        // backdated uses the cash chart, savings and the shared reference, with a value date ten
        // days back. loan uses loans and savings. deposit uses cash, shares and the same
        // reference. All are created now.
        var backdated = EntryArchive(journal, cash, savings.Id, referenceId, Today.AddDays(-10));
        var loan = EntryArchive(journal, loans, savings.Id);
        var deposit = EntryArchive(journal, cash, shares.Id, referenceId);
        store.Add(member, other, savings, shares, journal, backdated, loan, deposit);
        // Every ByChart search is limited to the cash chart, so only backdated and deposit are
        // candidates.
        ISpecification<JournalEntryArchive> ByChart(string text, JournalEntryFilter filter, TransactionDateFilter dates = TransactionDateFilter.CreatedDate) =>
            JournalEntryArchivesWithChartOfAccountIdAndDateRange(cash, Today, Today, text, (int)filter, (int)dates);

        // The cash and loans charts on savings give backdated and loan. backdated matches even
        // though its value date is ten days back.
        Found(JournalEntryArchivesWithCustomerAccountIdAndDateRange(savings.Id, Today, Today, null, 0, cash, loans), backdated, loan);
        // Narrowing the chart list to loans leaves only loan.
        Found(JournalEntryArchivesWithCustomerAccountIdAndDateRange(savings.Id, Today, Today, null, 0, loans), loan);
        // The reference search spans charts and accounts: backdated and deposit.
        Found(JournalEntryArchivesWithReferenceIdAndDateRange(referenceId, Today, Today, null, 0), backdated, deposit);
        // "M-00123" finds member number 123 on the owner of savings, which gives backdated.
        Found(ByChart("M-00123", JournalEntryFilter.CustomerMemberNumber), backdated);
        // "4568" matches the account number of the owner of shares, which gives deposit.
        Found(ByChart("4568", JournalEntryFilter.CustomerAccountNumber), deposit);
        // "none" holds no number, so the filter is dropped and both cash entries remain.
        Found(ByChart("none", JournalEntryFilter.CustomerMemberNumber), backdated, deposit);
        // Ranging on ValueDate excludes backdated. deposit's value date defaults to the archive's
        // creation time, today.
        Found(ByChart(null, 0, TransactionDateFilter.ValueDate), deposit);
    }
}
