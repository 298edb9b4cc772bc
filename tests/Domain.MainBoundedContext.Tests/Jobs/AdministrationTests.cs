/*
 * Tests for the administration specifications, run against an in-memory store instead of a
 * database. Each test builds entities through the domain factories, adds them to the store and
 * checks which ones a specification returns. The Employee and Grant helpers add customers,
 * employees and grants to the same store, so specifications that join across them can see the
 * linked rows. A new store is created for each test instance, so rows from one test do not leak
 * into another.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BankAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BankBranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodSchemeAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.UserAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class AdministrationTests
    {
        /// <summary>
        /// Shared by the helpers and tests of one instance; everything added here is what the
        /// specifications query.
        /// </summary>
        private readonly InMemoryStore store = new InMemoryStore();

        /// <summary>
        /// Projects each match to a label and sorts it ordinally, so the expected arrays do not
        /// depend on the store's insertion order.
        /// </summary>
        private string[] Find<T>(ISpecification<T> specification, Func<T, string> name) where T : class
        {
            return store.Query(specification).Select(name).OrderBy(n => n).ToArray();
        }

        private string[] Users(ISpecification<User> specification)
        {
            return Find(specification, u => u.Description);
        }

        /// <summary>
        /// Casts the filter and mode enums to the int codes the specification takes and labels each
        /// matching grant by its Reason.
        /// </summary>
        private string[] Grants(string text, EmployeeFilter filter, SqlTextSearchMode mode)
        {
            return Find(TemporaryAccessControlSpecifications.TemporaryAccessControlFullText(text, (int)filter, (int)mode), g => g.Reason);
        }

        /// <summary>
        /// The Customer holds the searchable data: numbers, Reference2, PIN, the mobile line (the
        /// last Address argument) and the first name. The Employee points to it only through
        /// customer.Id.
        /// </summary>
        private Employee Employee(string firstName, int memberNumber = 0, int accountNumber = 0, string reference2 = null, string mobileLine = null, string pin = null)
        {
            var customer = new Customer
            {
                MemberNumber = memberNumber,
                AccountNumber = accountNumber,
                Reference2 = reference2,
                PersonalIdentificationNumber = pin,
                Address = new Address(null, null, null, null, null, null, null, mobileLine),
                Individual = new Individual(firstName, "Otieno", null, null),
            };
            // Gives the customer its Id before the employee is created, because the employee keeps
            // that Id as its link.
            customer.GenerateNewIdentity();
            var employee = EmployeeFactory.CreateEmployee(customer.Id, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), null, null,
                null, null, 0, null, null, 0, 0, null, null, false);
            // Both rows go into the store, so searches that start from the employee can reach the
            // customer's fields.
            store.Add(customer, employee);
            return employee;
        }

        /// <summary>
        /// The grant's window runs from the day before to the day after the offset day, across the
        /// whole day. With daysFromToday -5 the window ends four days ago, so it no longer covers
        /// today.
        /// </summary>
        private TemporaryAccessControl Grant(Employee employee, string reason, int daysFromToday = 0)
        {
            var today = DateTime.Today.AddDays(daysFromToday);
            // The end of the time range is one tick before midnight, so the range covers every
            // moment of a day.
            var grant = TemporaryAccessControlFactory.CreateTemporaryAccessControl(employee.Id, Guid.NewGuid(), Guid.NewGuid(),
                new Duration(today.AddDays(-1), today.AddDays(1)), new TimeDuration(TimeSpan.Zero, TimeSpan.FromTicks(TimeSpan.TicksPerDay - 1)), reason);
            store.Add(grant);
            return grant;
        }

        /// <summary>
        /// The vault is locked and so falls out of the location lookup. Gregory's CreatedDate is
        /// moved ten days back, outside the seven-day window of QueableUsers. "GR" matches the
        /// first names Grace and Gregory whatever their case.
        /// </summary>
        [Fact]
        public void Administration_job_sets_up_branches_roles_and_users_and_finds_them()
        {
            var branch = BranchFactory.CreateBranch(null, null, "Head Office", null);
            var vault = LocationFactory.CreateLocation(branch.Id, 1, "Vault");
            var counter = LocationFactory.CreateLocation(branch.Id, 2, "Counter");
            vault.Lock();
            var teller = RoleFactory.CreateRole("Teller");
            var manager = RoleFactory.CreateRole("Manager");
            var gregory = UserFactory.CreateUser(Employee("Gregory").Id, teller.Id, "gregory", false, false, 0);
            gregory.CreatedDate = DateTime.Now.AddDays(-10);
            store.Add(branch, vault, counter, teller, manager, gregory,
                UserFactory.CreateUser(Employee("Grace").Id, teller.Id, "grace", false, true, 0),
                UserFactory.CreateUser(Employee("Peter").Id, manager.Id, "peter", false, false, 0));

            Assert.Equal(new[] { "Counter" }, Find(LocationSpecifications.LocationWithBranchId(branch.Id), l => l.Description));
            Assert.Equal(new[] { "grace", "gregory" }, Users(UserSpecifications.FullTextWithFilter("GR", (int)EmployeeFilter.FirstName)));
            Assert.Equal(new[] { "grace", "peter" }, Users(UserSpecifications.QueableUsers(7)));
            Assert.Equal(new[] { "gregory" }, Users(UserSpecifications.WithRoleId(teller.Id, "greg")));
        }

        /// <summary>
        /// A Guid.Empty numbering series is stored as null, while the company id is kept as given.
        /// </summary>
        [Fact]
        public void Branch_factory_stores_empty_links_as_null()
        {
            var companyId = Guid.NewGuid();

            var branch = BranchFactory.CreateBranch(Guid.Empty, companyId, "Westlands", null);

            Assert.Null(branch.NumberingSeriesId);
            Assert.Equal(companyId, branch.CompanyId);
        }

        /// <summary>
        /// "M/011" carries the digits 011, which must match member number 11 exactly. So 110 is
        /// left out, even though Ben's Reference2 contains the whole text. "AB" has no digits, so
        /// it matches Reference2 whatever the case. With the All filter, both users match "ab".
        /// </summary>
        [Fact]
        public void User_member_number_filter_matches_digits_exactly_or_else_reference2()
        {
            store.Add(UserFactory.CreateUser(Employee("Ann", memberNumber: 11).Id, Guid.NewGuid(), "exact", false, false, 0),
                UserFactory.CreateUser(Employee("Ben", memberNumber: 110, reference2: "M/011-ab").Id, Guid.NewGuid(), "lookalike", false, false, 0));

            Assert.Equal(new[] { "exact" }, Users(UserSpecifications.FullTextWithFilter("M/011", (int)EmployeeFilter.None)));
            Assert.Equal(new[] { "lookalike" }, Users(UserSpecifications.FullTextWithFilter("AB", (int)EmployeeFilter.None)));
            Assert.Equal(2, Users(UserSpecifications.FullTextWithFilter("ab", (int)EmployeeFilter.All)).Length);
        }

        /// <summary>
        /// Contains and PatIndex find "grace" inside "Gracelyn", and PatIndex still does so when
        /// the text is padded with spaces. The full-text mode needs "grace" as a whole word.
        /// FreeText needs only one of its words, so "hopper" missing does not matter. Simple mode,
        /// the None filter and blank text all return all three grants.
        /// </summary>
        [Fact]
        public void TemporaryAccessControl_search_modes_give_like_patindex_contains_and_freetext()
        {
            Grant(Employee("Mary Grace"), "a");
            Grant(Employee("Gracelyn"), "b");
            Grant(Employee("Peter"), "c");
            var first = EmployeeFilter.FirstName;

            Assert.Equal(new[] { "a", "b" }, Grants("grace", first, SqlTextSearchMode.Contains));
            Assert.Equal(new[] { "a", "b" }, Grants(" grace ", first, SqlTextSearchMode.PatIndex));
            Assert.Equal(new[] { "a" }, Grants("grace", first, SqlTextSearchMode.FullTextSearchModel));
            Assert.Equal(new[] { "a" }, Grants("hopper grace", first, SqlTextSearchMode.FreeText));
            Assert.Equal(3, Grants("grace", first, SqlTextSearchMode.Simple).Length);
            Assert.Equal(3, Grants("grace", EmployeeFilter.None, SqlTextSearchMode.Contains).Length);
            Assert.Equal(3, Grants(" ", first, SqlTextSearchMode.Contains).Length);
        }

        /// <summary>
        /// Contains with the All filter matches only the remark "night shift cover", not the reason
        /// "shift swap". PatIndex finds "ift co" across the word break in that remark. The
        /// full-text mode reads every text column, so both grants match. FreeText matches "swap" in
        /// a reason, even though "lunch" appears nowhere.
        /// </summary>
        [Fact]
        public void TemporaryAccessControl_all_filter_searches_remarks_or_every_text_column_of_the_grant()
        {
            Grant(Employee("Ann"), "audit").Remarks = "night shift cover";
            Grant(Employee("Ben"), "shift swap");

            Assert.Equal(new[] { "audit" }, Grants("shift", EmployeeFilter.All, SqlTextSearchMode.Contains));
            Assert.Equal(new[] { "audit" }, Grants("ift co", EmployeeFilter.All, SqlTextSearchMode.PatIndex));
            Assert.Equal(new[] { "audit", "shift swap" }, Grants("shift", EmployeeFilter.All, SqlTextSearchMode.FullTextSearchModel));
            Assert.Equal(new[] { "shift swap" }, Grants("swap lunch", EmployeeFilter.All, SqlTextSearchMode.FreeText));
        }

        /// <summary>
        /// "M-0042" gives the digits 0042, which match member number 42 and not 420, even though
        /// Ben's Reference2 contains "M-0042". The account text matches account number 123 exactly,
        /// so Ben's account 1 is not matched.
        /// </summary>
        [Fact]
        public void TemporaryAccessControl_numbers_match_member_and_account_numbers_exactly()
        {
            Grant(Employee("Ann", memberNumber: 42, accountNumber: 123), "exact");
            Grant(Employee("Ben", memberNumber: 420, accountNumber: 1, reference2: "M-0042-ab"), "reference");

            Assert.Equal(new[] { "exact" }, Grants("M-0042", EmployeeFilter.MemberNumber, SqlTextSearchMode.PatIndex));
            Assert.Equal(new[] { "reference" }, Grants("AB", EmployeeFilter.MemberNumber, SqlTextSearchMode.PatIndex));
            Assert.Equal(new[] { "exact" }, Grants("001-000123-01", EmployeeFilter.AccountNumber, SqlTextSearchMode.PatIndex));
        }

        /// <summary>
        /// The PIN holds the same digits as the mobile line, yet only the mobile line is searched.
        /// PatIndex keeps the inner space, so "100 200" matches "0722 100 200".
        /// </summary>
        [Fact]
        public void TemporaryAccessControl_phone_number_filter_searches_the_mobile_line()
        {
            Grant(Employee("Ann", mobileLine: "0722 100 200"), "phone");
            Grant(Employee("Ben", pin: "A0722100200"), "pin");

            Assert.Equal(new[] { "phone" }, Grants("0722", EmployeeFilter.PhoneNumber, SqlTextSearchMode.Contains));
            Assert.Equal(new[] { "phone" }, Grants("100 200", EmployeeFilter.PhoneNumber, SqlTextSearchMode.PatIndex));
        }

        /// <summary>
        /// Each grant other than "active" fails one condition. "locked" is locked. "expired" has a
        /// window that has passed. "pending" keeps the factory's RecordStatus instead of 2. The
        /// last grant belongs to another employee.
        /// </summary>
        [Fact]
        public void Active_grant_is_unlocked_approved_and_current_for_the_employee()
        {
            var employee = Employee("Ann");
            Grant(employee, "active").RecordStatus = 2;
            var locked = Grant(employee, "locked");
            locked.RecordStatus = 2;
            locked.Lock();
            Grant(employee, "expired", daysFromToday: -5).RecordStatus = 2;
            Grant(employee, "pending");
            Grant(Employee("Ben"), "other employee").RecordStatus = 2;

            Assert.Equal(new[] { "active" }, Find(TemporaryAccessControlSpecifications.ActiveTemporaryAccessControlWithEmployeeId(employee.Id), g => g.Reason));
        }

        /// <summary>
        /// "renumbered" takes shilling's Id and SequentialId, so it equals shilling by identity
        /// even though its ISO number is 405. shillingAgain equals shilling through the shared
        /// number 404. Distinct keeps the first item of each equal group, which gives shilling and
        /// then dollar. That result also needs equal items to hash alike.
        /// </summary>
        [Fact]
        public void Currency_comparer_treats_same_id_or_same_iso_number_as_equal_and_hashes_alike()
        {
            var comparer = new CurrencyEqualityComparer();
            var shilling = CurrencyFactory.CreateCurrency("Kenya Shilling", "KSh", "KES", 404);
            var shillingAgain = CurrencyFactory.CreateCurrency("Shilling", "Sh", "KES", 404);
            var dollar = CurrencyFactory.CreateCurrency("US Dollar", "$", "USD", 840);
            var renumbered = CurrencyFactory.CreateCurrency("Kenya Shilling", "KSh", "KES", 405);
            renumbered.ChangeCurrentIdentity(shilling.Id, shilling.SequentialId);

            Assert.True(comparer.Equals(null, null));
            Assert.False(comparer.Equals(shilling, null));
            Assert.False(comparer.Equals(null, shilling));
            Assert.True(comparer.Equals(shilling, shillingAgain));
            Assert.True(comparer.Equals(shilling, renumbered));
            Assert.False(comparer.Equals(shilling, dollar));
            Assert.Equal(new[] { shilling, dollar }, new[] { shilling, shillingAgain, renumbered, dollar }.Distinct(comparer));
        }

        /// <summary>
        /// Numeric text is matched against codes exactly: "1" finds bank 1 but not "KCB 1896", and
        /// "7" finds branch 7 but not "Westlands 7". Other text is matched against descriptions
        /// whatever the case. The locked annex and the Moi Avenue branch of another bank are left
        /// out, and blank text returns every unlocked branch of the bank.
        /// </summary>
        [Fact]
        public void Bank_searches_match_numbers_against_codes_and_other_text_against_descriptions()
        {
            var equity = BankFactory.CreateBank(1, "Equity");
            var annex = BankBranchFactory.CreateBankBranch(equity.Id, 8, "Westlands Annex", null);
            annex.Lock();
            store.Add(equity, BankFactory.CreateBank(2, "KCB 1896"), annex,
                BankBranchFactory.CreateBankBranch(equity.Id, 12, "Westlands 7", null),
                BankBranchFactory.CreateBankBranch(equity.Id, 7, "Moi Avenue", null),
                BankBranchFactory.CreateBankBranch(Guid.NewGuid(), 7, "Moi Avenue", null));

            Assert.Equal(new[] { "Equity" }, Find(BankSpecifications.BankFullText("1"), b => b.Description));
            Assert.Equal(new[] { "KCB 1896" }, Find(BankSpecifications.BankFullText("kcb"), b => b.Description));
            Assert.Equal(new[] { "Moi Avenue" }, Find(BankBranchSpecifications.BankBranchWithBankId(equity.Id, "7"), b => b.Description));
            Assert.Equal(new[] { "Westlands 7" }, Find(BankBranchSpecifications.BankBranchWithBankId(equity.Id, "westlands"), b => b.Description));
            Assert.Equal(new[] { "Moi Avenue", "Westlands 7" }, Find(BankBranchSpecifications.BankBranchWithBankId(equity.Id, " "), b => b.Description));
        }

        [Fact]
        public void Queable_workflows_are_recent_pending_and_unmatched()
        {
            // Sets Status, MatchedStatus and CreatedDate after the factory call, so each row
            // differs only in the condition it tests.
            void Workflow(string reference, byte status, int daysAgo, byte matchedStatus = 0)
            {
                var workflow = WorkflowFactory.CreateWorkflow(Guid.NewGuid(), 1, Guid.NewGuid(), 3, 2, reference);
                (workflow.Status, workflow.MatchedStatus, workflow.CreatedDate) = (status, matchedStatus, DateTime.Now.AddDays(-daysAgo));
                store.Add(workflow);
            }

            Workflow("today", 2, 0);
            Workflow("three days", 3, 3);
            Workflow("too old", 2, 6);
            Workflow("other status", 1, 0);
            Workflow("matched", 2, 0, matchedStatus: 1);

            // Statuses 2 and 3 both qualify. A row six days old falls outside the five-day window.
            // Status 1 and a non-zero MatchedStatus are both excluded.
            Assert.Equal(new[] { "three days", "today" }, Find(WorkflowSpecifications.QueableWorkflows(5), w => w.SecondaryReference));
        }

        /// <summary>
        /// Listing ids narrows the roles to those ids, while passing none returns all three. A
        /// Guid.Empty posting period matches every scheme, and a real one matches only its own
        /// scheme.
        /// </summary>
        [Fact]
        public void Id_lists_and_empty_keys_widen_role_and_scheme_lookups()
        {
            var teller = RoleFactory.CreateRole("Teller");
            var manager = RoleFactory.CreateRole("Manager");
            var auditor = RoleFactory.CreateRole("Auditor");
            var period = Guid.NewGuid();
            var january = PostingPeriodSchemeFactory.CreatePostingPeriodScheme(period, 1, null);
            var other = PostingPeriodSchemeFactory.CreatePostingPeriodScheme(Guid.NewGuid(), 2, null);
            store.Add(teller, manager, auditor, january, other);

            Assert.Equal(new[] { "Auditor", "Teller" }, Find(RoleSpecifications.RoleWithId(teller.Id, auditor.Id), r => r.Description));
            Assert.Equal(3, store.Query(RoleSpecifications.RoleWithId()).Count());
            Assert.Equal(new[] { january.Id }, store.Query(PostingPeriodSchemeSpecifications.PostingPeriodSchemeWithPostingPeriodId(period)).Select(s => s.Id));
            Assert.Equal(2, store.Query(PostingPeriodSchemeSpecifications.PostingPeriodSchemeWithPostingPeriodId(Guid.Empty)).Count());
        }
    }
}
