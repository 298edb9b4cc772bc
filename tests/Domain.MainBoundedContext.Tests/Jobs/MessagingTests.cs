/*
 * Tests the messaging search specifications for notification jobs, queued jobs, tickets and
 * relationship managers, using an InMemoryStore built inside each test. NewCustomer and Job create
 * entities with fresh identities, and Job links each job to its customer by CustomerId. Name and
 * number searches on jobs are therefore resolved through the stored customer. Search fixes the
 * range to yesterday through today, which is how jobs created several days back drop out. Tickets
 * reach customer names through relationship manager and employee, so tests store the whole chain,
 * and each assertion compares ids in store order.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.NotificationJobAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.RelationshipManagerAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.TicketAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class MessagingTests
    {
        /// <summary>
        /// Read once, so Search and the tests share the same midnight.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// The name, member and account numbers and both references are the customer fields that
        /// job searches reach through CustomerId.
        /// </summary>
        static Customer NewCustomer(string first, string last, int memberNumber, int accountNumber, string reference1 = null, string reference2 = null)
        {
            var customer = new Customer
            {
                Individual = new Individual(first, last, null, null),
                MemberNumber = memberNumber,
                AccountNumber = accountNumber,
                Reference1 = reference1,
                Reference2 = reference2,
            };
            customer.GenerateNewIdentity();
            return customer;
        }

        static NotificationJob Job(Customer customer, string primary, string secondary = null, int daysAgo = 0)
        {
            // The alert type here is CashWithdrawal, which is why the "CashDeposit" search later
            // finds only the job whose AlertType is overwritten.
            var job = NotificationJobFactory.CreateNotificationJob(Guid.NewGuid(), 3, (int)SystemTransactionCode.CashWithdrawal, primary, secondary, "TX-1", 100m, "2026-01-01", "sku", "bank@society");
            job.CustomerId = customer.Id;
            // daysAgo counts back from the current time, not from midnight. A value of 0 lands
            // inside the yesterday-to-today search, while 3 or 10 land outside it.
            job.CreatedDate = DateTime.Now.AddDays(-daysAgo);
            return job;
        }

        /// <summary>
        /// Returns ids in the order the store gives them, so each assertion also fixes the order.
        /// </summary>
        static Guid[] Ids<T>(InMemoryStore store, ISpecification<T> spec) where T : Entity => store.Query(spec).Select(x => x.Id).ToArray();

        /// <summary>
        /// Every job search covers yesterday through today and defaults to Contains matching.
        /// </summary>
        static Specification<NotificationJob> Search(string text, NotificationJobFilter filter, SqlTextSearchMode mode = SqlTextSearchMode.Contains) =>
            NotificationJobSpecifications.NotificationJobFullText(Today.AddDays(-1), Today, text, (int)filter, (int)mode);

        [Fact]
        public void Alerts_and_tickets_are_found_by_customer_and_manager_within_the_dates()
        {
            var smith = NewCustomer("John", "Smith", 42, 123);
            var jones = NewCustomer("Mary", "Jones", 43, 124);
            // The employee belongs to the second customer, so tickets raised through this manager
            // are found by that customer's name.
            var employee = EmployeeFactory.CreateEmployee(jones.Id, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), null, null, null, null, 0, null, null, 0, 0, null, null, false);
            var manager = RelationshipManagerFactory.CreateRelationshipManager(employee.Id, null, (byte)RelationshipManagerType.Employee, null);
            // Locking does not prevent the ticket below from being created against this manager,
            // and IsLocked is checked at the end.
            manager.Lock();
            var ticket = TicketFactory.CreateTicket(manager.Id, null, null, 1, 0, 2, 0, 0, "Statement", "Wrong balance", null, null);
            var recent = Job(smith, "Deposit");
            var old = Job(smith, "Deposit", daysAgo: 10);
            var other = Job(jones, "Deposit");
            var store = new InMemoryStore();
            store.Add(smith, jones, employee, manager, ticket, recent, old, other);

            // PatIndex finds "SMI" inside "Smith" despite the case difference. old is outside the
            // range, and other belongs to the second customer.
            Assert.Equal(new[] { recent.Id }, Ids(store, Search("SMI", NotificationJobFilter.LastName, SqlTextSearchMode.PatIndex)));
            // The ticket is found by "jones" through manager, employee and customer.
            Assert.Equal(new[] { ticket.Id }, Ids(store, TicketSpecifications.TicketWithCategoryAndStatus(1, 2, Today, Today, "jones")));
            Assert.True(manager.IsLocked);
        }

        [Fact]
        public void Account_and_member_searches_match_numbers_and_fall_back_to_references_for_other_text()
        {
            var smith = NewCustomer("John", "Smith", 42, 123, "ACC-X1", "Staff 7A");
            var jones = NewCustomer("Mary", "Jones", 55, 456);
            var a = Job(smith, "Deposit");
            var b = Job(jones, "Deposit");
            var store = new InMemoryStore();
            store.Add(smith, jones, a, b);

            // A formatted account number finds the customer whose AccountNumber is 123.
            Assert.Equal(new[] { a.Id }, Ids(store, Search("001-000123-01", NotificationJobFilter.Account)));
            // Plain digits match account number 456.
            Assert.Equal(new[] { b.Id }, Ids(store, Search("456", NotificationJobFilter.Account)));
            // "acc-x" is matched against Reference1 "ACC-X1" regardless of case.
            Assert.Equal(new[] { a.Id }, Ids(store, Search("acc-x", NotificationJobFilter.Account)));
            // "M/0042" matches member number 42.
            Assert.Equal(new[] { a.Id }, Ids(store, Search("M/0042", NotificationJobFilter.Member)));
            // Under the member filter, "staff" is found in Reference2 "Staff 7A".
            Assert.Equal(new[] { a.Id }, Ids(store, Search("staff", NotificationJobFilter.Member, SqlTextSearchMode.PatIndex)));
        }

        [Fact]
        public void Full_text_modes_search_the_whole_job_row_but_only_the_one_customer_column()
        {
            var smith = NewCustomer("John", "Smith", 1, 1);
            var a = Job(smith, "Cash deposit received", "Branch Nairobi");
            var b = Job(smith, "Cash withdrawal", "Branch Mombasa");
            var store = new InMemoryStore();
            store.Add(smith, a, b);

            // FullTextSearchContains needs every word somewhere in the row: "deposit" comes from
            // the primary and "nairobi" from the secondary description, and only a has both.
            Assert.Equal(new[] { a.Id }, Ids(store, Search("deposit nairobi", NotificationJobFilter.PrimaryDescription, SqlTextSearchMode.FullTextSearchContains)));
            // FullTextSearchFreeText needs any word, so "mombasa" is enough for b even though
            // "loan" appears nowhere.
            Assert.Equal(new[] { b.Id }, Ids(store, Search("mombasa loan", NotificationJobFilter.PrimaryDescription, SqlTextSearchMode.FullTextSearchFreeText)));
            // A customer filter searches the customer's first name, which both jobs share.
            Assert.Equal(new[] { a.Id, b.Id }, Ids(store, Search("john", NotificationJobFilter.FirstName, SqlTextSearchMode.FullTextSearchContains)));
            // A last name under the first-name filter finds nothing, because only that one column
            // is searched.
            Assert.Empty(Ids(store, Search("smith", NotificationJobFilter.FirstName, SqlTextSearchMode.FullTextSearchFreeText)));
        }

        [Fact]
        public void Blank_text_unknown_filter_or_mode_and_unparsable_codes_leave_only_the_date_range()
        {
            var smith = NewCustomer("John", "Smith", 1, 1);
            var jones = NewCustomer("Mary", "Jones", 2, 2);
            // Serial numbers 7 and 8, so "7" matches only one customer.
            smith.SerialNumber = 7;
            jones.SerialNumber = 8;
            var a = Job(smith, "Deposit");
            var b = Job(jones, "Deposit");
            // b's trigger and type are overwritten, while a keeps the factory's values, which
            // include trigger 3.
            b.AlertTrigger = 5;
            b.AlertType = (short)SystemTransactionCode.CashDeposit;
            // Three days back is outside yesterday-to-today, so old never appears.
            var old = Job(smith, "Deposit", daysAgo: 3);
            var store = new InMemoryStore();
            store.Add(smith, jones, a, b, old);
            var inRange = new[] { a.Id, b.Id };

            // Whitespace text leaves only the date range.
            Assert.Equal(inRange, Ids(store, Search(" ", NotificationJobFilter.LastName)));
            Assert.Equal(inRange, Ids(store, Search("nobody", (NotificationJobFilter)99)));
            // Simple mode adds no text condition here.
            Assert.Equal(inRange, Ids(store, Search("nobody", NotificationJobFilter.LastName, SqlTextSearchMode.Simple)));
            // "Sometime" is not taken as a trigger value, so the trigger filter is dropped.
            Assert.Equal(inRange, Ids(store, Search("Sometime", NotificationJobFilter.AlertTrigger)));
            // "7a" is not a whole number, so the serial-number filter is dropped.
            Assert.Equal(inRange, Ids(store, Search("7a", NotificationJobFilter.AccountSerialNumber)));
            // "3" matches a, whose trigger is still 3, while b's is 5.
            Assert.Equal(new[] { a.Id }, Ids(store, Search("3", NotificationJobFilter.AlertTrigger)));
            // The alert type is matched by its code name.
            Assert.Equal(new[] { b.Id }, Ids(store, Search("CashDeposit", NotificationJobFilter.AlertType)));
            // Serial number 7 belongs to a's customer.
            Assert.Equal(new[] { a.Id }, Ids(store, Search("7", NotificationJobFilter.AccountSerialNumber)));
        }

        [Fact]
        public void Queable_jobs_are_pending_and_at_most_days_cap_calendar_days_old()
        {
            var smith = NewCustomer("John", "Smith", 1, 1);
            var today = Job(smith, "Deposit");
            var twoDays = Job(smith, "Deposit", daysAgo: 2);
            // 23.9 hours after midnight two days ago is late on the second calendar day back.
            twoDays.CreatedDate = Today.AddDays(-2).AddHours(23.9);
            var threeDays = Job(smith, "Deposit");
            // The same time three days back is under 72 hours old for most of today, yet it falls
            // on the third calendar day.
            threeDays.CreatedDate = Today.AddDays(-3).AddHours(23.9);
            var done = Job(smith, "Deposit");
            // Status 1 is not pending, so done is excluded even though it is new.
            done.Status = 1;
            var store = new InMemoryStore();
            store.Add(smith, today, twoDays, threeDays, done);

            // A cap of 2 keeps today and twoDays and drops threeDays, which shows the cap counts
            // calendar days, not elapsed hours.
            Assert.Equal(new[] { today.Id, twoDays.Id }, Ids(store, NotificationJobSpecifications.QueableNotificationJobs(2)));
            // A cap of 0 leaves only today's job.
            Assert.Equal(new[] { today.Id }, Ids(store, NotificationJobSpecifications.QueableNotificationJobs(0)));
        }

        [Fact]
        public void Tickets_and_managers_keep_empty_ids_as_null_and_are_found_through_either_manager()
        {
            // Guid.Empty assignee and reference ids are stored as null, while the resolution text
            // is kept.
            var ticket = TicketFactory.CreateTicket(Guid.NewGuid(), Guid.Empty, Guid.Empty, 1, 0, 2, 0, 0, "t", "d", "Refunded", "s");
            // A supplier manager given Guid.Empty as employee id gets a null EmployeeId.
            var supplierManager = RelationshipManagerFactory.CreateRelationshipManager(Guid.Empty, Guid.NewGuid(), (byte)RelationshipManagerType.Supplier, null);

            Assert.Null(ticket.AssignedToId);
            Assert.Null(ticket.ReferenceId);
            Assert.Equal("Refunded", ticket.Resolution);
            Assert.Null(supplierManager.EmployeeId);

            var smith = NewCustomer("John", "Smith", 1, 1);
            var jones = NewCustomer("Mary", "Jones", 2, 2);
            var e1 = EmployeeFactory.CreateEmployee(smith.Id, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), null, null, null, null, 0, null, null, 0, 0, null, null, false);
            var e2 = EmployeeFactory.CreateEmployee(jones.Id, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), null, null, null, null, 0, null, null, 0, 0, null, null, false);
            // raiser is built on the first customer's employee and assignee on the second's.
            var raiser = RelationshipManagerFactory.CreateRelationshipManager(e1.Id, null, (byte)RelationshipManagerType.Employee, null);
            var assignee = RelationshipManagerFactory.CreateRelationshipManager(e2.Id, null, (byte)RelationshipManagerType.Employee, null);
            var assigned = TicketFactory.CreateTicket(raiser.Id, assignee.Id, null, 1, 0, 2, 0, 0, "t", "d", null, null);
            var unassigned = TicketFactory.CreateTicket(raiser.Id, null, null, 1, 0, 2, 0, 0, "t", "d", null, null);
            assigned.ReferenceNumber = 5002;
            unassigned.ReferenceNumber = 5003;
            // This ticket matches assigned except for 3 in place of 2, so the 1, 2 searches below
            // do not return it.
            var otherStatus = TicketFactory.CreateTicket(raiser.Id, assignee.Id, null, 1, 0, 3, 0, 0, "t", "d", null, null);
            var store = new InMemoryStore();
            store.Add(smith, jones, e1, e2, raiser, assignee, supplierManager, assigned, unassigned, otherStatus);

            // "JONES" matches only through the assignee, so the unassigned ticket is left out.
            Assert.Equal(new[] { assigned.Id }, Ids(store, TicketSpecifications.TicketWithCategoryAndStatus(1, 2, Today, Today, "JONES")));
            // The raiser's name finds both tickets it raised.
            Assert.Equal(new[] { assigned.Id, unassigned.Id }, Ids(store, TicketSpecifications.TicketWithCategoryAndStatus(1, 2, Today, Today, "smith")));
            // Digits match ReferenceNumber 5002.
            Assert.Equal(new[] { assigned.Id }, Ids(store, TicketSpecifications.TicketWithCategoryAndStatus(1, 2, Today, Today, "5002")));
            // Manager search by the employee's first name, ignoring case, limited to the employee
            // type.
            Assert.Equal(new[] { assignee.Id }, Ids(store, RelationshipManagerSpecifications.RelationshipManagerFullText("MARY", (int)EmployeeFilter.FirstName, (int)RelationshipManagerType.Employee)));
            // Null text with the supplier type returns only the supplier manager.
            Assert.Equal(new[] { supplierManager.Id }, Ids(store, RelationshipManagerSpecifications.RelationshipManagerFullText(null, 0, (int)RelationshipManagerType.Supplier)));
        }
    }
}
