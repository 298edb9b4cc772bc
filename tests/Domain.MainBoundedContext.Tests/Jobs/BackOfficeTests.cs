/*
 * Each test builds branches, members, batches, loan records and related items, adds them to an
 * InMemoryStore through the Store helper, and checks which records a back-office specification
 * returns. Many searches reach past the record being queried: from a notification or request to
 * its customer, from a reschedule request through its account to the account holder, or from a
 * disbursement queue entry to its loan case and purpose. For that reason the related records must
 * be in the same store. Records keep the creation date they got when built and fall inside a
 * Today-to-Today range, while records meant to be excluded have their CreatedDate moved back by
 * whole days. Expected arrays follow the order the records were added.
 */
using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseDeductionAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementQueueAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanPurposeAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRescheduleRequestAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchEntryAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundNotificationAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationModeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class BackOfficeTests
    {
        /// <summary>
        /// Midnight of the current day; ranges from Today to Today are expected to cover records
        /// created during the test.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// A params array lets a test seed every related record in one call.
        /// </summary>
        private static InMemoryStore Store(params Entity[] records)
        {
            var store = new InMemoryStore();
            store.Add(records);
            return store;
        }

        private static Branch NewBranch(string description) => BranchFactory.CreateBranch(null, null, description, null);

        // The registry has no customer factory.
        private static Customer Member(int memberNumber, int accountNumber, string lastName)
        {
            // Customers are built by hand here, so GenerateNewIdentity supplies the Id that
            // notifications and accounts point at.
            var customer = new Customer { MemberNumber = memberNumber, AccountNumber = accountNumber, Individual = new Individual("Jane", lastName, null, null) };
            customer.GenerateNewIdentity();
            return customer;
        }

        private static RefundNotification Notice(Branch branch, RefundType type, Customer customer) =>
            RefundNotificationFactory.CreateRefundNotification(branch.Id, type.Id, customer.Id, Guid.NewGuid(), Guid.NewGuid(), 100m, 5m, null);

        [Fact]
        public void Refund_notifications_are_found_by_branch_date_batch_and_customer_name()
        {
            var hq = NewBranch("Head Office");
            var nakuru = NewBranch("Nakuru");
            var eldoret = NewBranch("Eldoret");
            var type = RefundTypeFactory.CreateRefundType("Over-deduction", 1);
            // The refund type is locked, yet its notifications are still found below.
            type.Lock();
            var kamau = Member(101, 11, "Kamau");
            var kamande = Member(102, 12, "Kamande");
            var otieno = Member(103, 13, "Otieno");
            RefundNotification first = Notice(hq, type, kamau), second = Notice(eldoret, type, kamande), otherName = Notice(hq, type, otieno),
                otherBranch = Notice(nakuru, type, kamau), batched = Notice(hq, type, kamau), old = Notice(hq, type, kamau);
            // The batched notification is expected to be left out of the search.
            batched.IsBatched = true;
            // Ten days back, which is outside the yesterday-to-today range.
            old.CreatedDate = Today.AddDays(-10);
            var store = Store(hq, nakuru, eldoret, type, kamau, kamande, otieno, first, second, otherName, otherBranch, batched, old);

            // Status 0, last-name text "KAM", and the head office and Eldoret branches: first and
            // second pass, while the notification with the other last name, the Nakuru one, the
            // batched one and the old one are dropped.
            var found = store.Query(RefundNotificationSpecifications.RefundNotificationWithStatusAndFullTextAndBranches(
                Today.AddDays(-1), Today, 0, "KAM", (int)CustomerFilter.LastName, true, hq.Id, eldoret.Id));

            Assert.Equal(new[] { first, second }, found);
            Assert.True(type.IsLocked);
        }

        [Fact]
        public void Refund_notification_numbers_match_exactly_else_by_reference_pattern()
        {
            var hq = NewBranch("Head Office");
            var type = RefundTypeFactory.CreateRefundType("Over-deduction", 1);
            var a = Member(7, 123, "Kamau");
            // A Reference1 value lets the account-number filter match by pattern when the text is
            // not a full account number.
            a.Reference1 = "OLD/ACC-9";
            var b = Member(70, 1230, "Otieno");
            RefundNotification na = Notice(hq, type, a), nb = Notice(hq, type, b);
            var store = Store(hq, type, a, b, na, nb);
            Func<string, CustomerFilter, IEnumerable<RefundNotification>> search = (text, filter) =>
                store.Query(RefundNotificationSpecifications.RefundNotificationFullText(Today, Today, text, (int)filter));

            // The formatted number finds the notification for account 123 and not the one for
            // account 1230, so it is compared exactly.
            Assert.Equal(new[] { na }, search("001-000123-01", CustomerFilter.AccountNumber));
            // A lower-case fragment of Reference1 still finds the first customer's notification.
            Assert.Equal(new[] { na }, search("acc-9", CustomerFilter.AccountNumber));
            // Member number 70 matches only the second customer, not member 7.
            Assert.Equal(new[] { nb }, search("70", CustomerFilter.MemberNumber));
            // The Employer filter returns both notifications, even though the text is a last name.
            Assert.Equal(new[] { na, nb }, search("Kamau", CustomerFilter.Employer));
            Assert.Equal(new[] { na, nb }, search("  ", CustomerFilter.LastName));
        }

        [Fact]
        public void Refund_batch_text_matches_reference_or_period_and_a_number_within_the_status()
        {
            var hq = NewBranch("Head Office");
            // The posting period's name is what the lower-case text search in this test matches.
            var period = PostingPeriodFactory.CreatePostingPeriod("FY2026", new Duration(Today.AddMonths(-1), Today.AddMonths(11)));
            var march = RefundBatchFactory.CreateRefundBatch(hq.Id, period.Id, "March refunds", 3, 1);
            var april = RefundBatchFactory.CreateRefundBatch(hq.Id, period.Id, "April refunds", 4, 1);
            var posted = RefundBatchFactory.CreateRefundBatch(hq.Id, period.Id, "Posted", 5, 1);
            // BatchNumber and Status are set by hand; the other two batches keep status 0, which
            // is what the status-0 queries find.
            posted.BatchNumber = 7;
            posted.Status = 1;
            var store = Store(hq, period, march, april, posted);

            // Status 0 is required first, then upper-case text matches the reference of the March
            // batch only.
            Assert.Equal(new[] { march }, store.Query(RefundBatchSpecifications.RefundBatchWithStatus(0, Today, Today, "MARCH")));
            // Lower-case text that matches the period name finds both status-0 batches.
            Assert.Equal(new[] { march, april }, store.Query(RefundBatchSpecifications.RefundBatchWithStatus(0, Today, Today, "fy2026")));
            // Numeric text matches BatchNumber, but only among batches of the requested status, as
            // the next line shows.
            Assert.Equal(new[] { posted }, store.Query(RefundBatchSpecifications.RefundBatchWithStatus(1, Today, Today, "7")));
            Assert.Empty(store.Query(RefundBatchSpecifications.RefundBatchWithStatus(0, Today, Today, "7")));
        }

        [Fact]
        public void Bureau_submissions_are_due_from_their_date_on_whatever_its_time()
        {
            var missed = CreditReferenceBureauDataSubmissionFactory.CreateCreditReferenceBureauDataSubmission(1, 1, Today.AddDays(-1));
            // A submission later today still counts as due, since the time of day is not part of
            // the comparison.
            var later = CreditReferenceBureauDataSubmissionFactory.CreateCreditReferenceBureauDataSubmission(2, 1, Today.AddHours(23));
            // A submission dated tomorrow is not yet due.
            var next = CreditReferenceBureauDataSubmissionFactory.CreateCreditReferenceBureauDataSubmission(3, 1, Today.AddDays(1));

            Assert.Equal(new[] { missed, later }, Store(missed, later, next).Query(CreditReferenceBureauDataSubmissionSpecifications.DueCreditReferenceBureauDataSubmissions()));
        }

        [Fact]
        public void Refund_entries_queue_when_pending_in_authorized_batch_within_day_cap()
        {
            var authorized = RefundBatchFactory.CreateRefundBatch(Guid.NewGuid(), Guid.NewGuid(), "A", 1, 1);
            // Only this batch is Authorized; the other one is left in PendingPosting.
            authorized.Status = (byte)Status.Authorized;
            var waiting = RefundBatchFactory.CreateRefundBatch(Guid.NewGuid(), Guid.NewGuid(), "W", 1, 1);
            waiting.Status = (byte)Status.PendingPosting;
            var credit = Guid.NewGuid();
            Func<RefundBatch, int, Status, RefundBatchEntry> entry = (batch, daysOld, status) =>
            {
                // Every entry credits the same account, which the last query in this test searches
                // for.
                var e = RefundBatchEntryFactory.CreateRefundBatchEntry(batch.Id, 1, Guid.Empty, null, Guid.Empty, Guid.Empty, credit, 10m, 1m, "e");
                e.Status = (byte)status;
                // Age is measured back from now, so an entry 3 days old sits exactly on a cap of
                // 3.
                e.CreatedDate = DateTime.Now.AddDays(-daysOld);
                return e;
            };
            RefundBatchEntry today = entry(authorized, 0, Status.PendingPosting), atCap = entry(authorized, 3, Status.PendingPosting),
                tooOld = entry(authorized, 4, Status.PendingPosting), posted = entry(authorized, 0, Status.Completed), unauthorized = entry(waiting, 0, Status.PendingPosting);
            var store = Store(authorized, waiting, today, atCap, tooOld, posted, unauthorized);

            // With a cap of 3, the pending entries of the authorized batch that are 0 and 3 days
            // old are queued; the 4-day entry, the completed entry and the entry in the
            // unauthorized batch are not.
            Assert.Equal(new[] { today, atCap }, store.Query(RefundBatchEntrySpecifications.QueableRefundBatchEntries(3)));
            Assert.Null(today.RefundNotificationId);
            // The batch id and the credit account together pick out the single entry of the
            // waiting batch.
            Assert.Equal(new[] { unauthorized }, store.Query(RefundBatchEntrySpecifications.RefundBatchEntryWithRefundBatchIdAndCustomerAccountId(waiting.Id, null, credit)));
        }

        [Fact]
        public void Disbursement_queue_search_reaches_the_loan_case()
        {
            var purpose = LoanPurposeFactory.CreateLoanPurpose(null, 1, "School fees", 0);
            // Loan cases have no factory.
            LoanCase first = new LoanCase { SerialNumber = 12, DocumentReferenceNumber = "DOC-A1", LoanPurposeId = purpose.Id }, second = new LoanCase { SerialNumber = 112, DocumentReferenceNumber = "DOC-B2" };
            first.GenerateNewIdentity();
            second.GenerateNewIdentity();
            // Each queue entry links to a case by id; the purpose search follows that link and
            // then the case's LoanPurposeId.
            Func<LoanCase, LoanDisbursementQueue> queue = c => LoanDisbursementQueueFactory.CreateLoanDisbursementQueue(c.Id, Guid.NewGuid(), "q", TestSupport.Header());
            LoanDisbursementQueue q1 = queue(first), q2 = queue(second), old = queue(first);
            // Three days back, so the second queue entry for the first case is outside the range.
            old.CreatedDate = Today.AddDays(-3);
            var store = Store(purpose, first, second, q1, q2, old);
            Func<string, LoanCaseFilter, IEnumerable<LoanDisbursementQueue>> search = (text, filter) =>
                store.Query(LoanDisbursementQueueSpecifications.LoanDisbursementQueueWithDateRangeAndFullText(Today, Today, text, (int)filter));

            // Text "12" finds serial 12 but not serial 112.
            Assert.Equal(new[] { q1 }, search("12", LoanCaseFilter.SerialNumberLike));
            // Under the same filter, text that is not a serial matches DocumentReferenceNumber,
            // ignoring case.
            Assert.Equal(new[] { q2 }, search("doc-b", LoanCaseFilter.SerialNumberLike));
            // Only the first case has a purpose, so only q1 matches.
            Assert.Equal(new[] { q1 }, search("school", LoanCaseFilter.PurposeNameLike));
            // Non-numeric text with the member-number equality filter adds no condition.
            Assert.Equal(new[] { q1, q2 }, search("abc", LoanCaseFilter.MemberNumberEqual));
        }

        [Fact]
        public void Reschedule_requests_are_found_through_the_account_holder_in_any_branch()
        {
            var hq = NewBranch("Head Office");
            var nakuru = NewBranch("Nakuru");
            var wekesa = Member(55, 321, "Wekesa");
            var other = Member(56, 322, "Otieno");
            // Requests point at accounts and accounts point at customers, so a last-name search
            // goes through the account to its holder.
            var account = CustomerAccountFactory.CreateCustomerAccount(wekesa.Id, hq.Id, null, null, "Loan", "L1");
            var otherAccount = CustomerAccountFactory.CreateCustomerAccount(other.Id, hq.Id, null, null, "Loan", "L2");
            var period = Guid.NewGuid();
            Func<Branch, CustomerAccount, LoanRescheduleRequest> request = (b, a) => LoanRescheduleRequestFactory.CreateLoanRescheduleRequest(b.Id, period, a.Id, 12, 1000m, "r");
            LoanRescheduleRequest atHq = request(hq, account), atNakuru = request(nakuru, account), ofOther = request(hq, otherAccount);
            var store = Store(hq, nakuru, wekesa, other, account, otherAccount, atHq, atNakuru, ofOther);
            Func<string, CustomerFilter, Guid[], IEnumerable<LoanRescheduleRequest>> search = (text, filter, branches) =>
                store.Query(LoanRescheduleRequestSpecifications.LoanRescheduleRequestWithStatusAndFullTextAndBranches(Today, Today, 0, text, (int)filter, branches));

            // The formatted account number, with only the head office branch allowed, finds only
            // that member's head office request.
            Assert.Equal(new[] { atHq }, search("001-000321-01", CustomerFilter.AccountNumber, new[] { hq.Id }));
            // A last-name fragment across both branches finds both of that member's requests and
            // not the other member's request.
            Assert.Equal(new[] { atHq, atNakuru }, search("weke", CustomerFilter.IndividualLastName, new[] { hq.Id, nakuru.Id }));
            // Empty text and an empty branch list leave the results unfiltered.
            Assert.Equal(new[] { atHq, atNakuru, ofOther }, search("", CustomerFilter.IndividualLastName, new Guid[0]));
        }

        [Fact]
        public void Default_and_current_modes_follow_their_state_methods()
        {
            // A Guid.Empty savings product is stored as null, which the first assertion checks.
            var cash = LoanDisbursementModeFactory.CreateLoanDisbursementMode(Guid.Empty, null, "Cash", 1);
            var locked = LoanDisbursementModeFactory.CreateLoanDisbursementMode(null, null, "Cheque", 1);
            var reset = LoanDisbursementModeFactory.CreateLoanDisbursementMode(null, null, "Mobile", 1);
            // All three modes become default; one is then locked and one reset, which leaves cash
            // as the only default found.
            foreach (var mode in new[] { cash, locked, reset }) mode.SetAsDefault();
            locked.Lock();
            reset.ResetAsDefault();
            var active = RiskClassificationModeFactory.CreateRiskClassificationMode("Prudential", 10m);
            var lockedActive = RiskClassificationModeFactory.CreateRiskClassificationMode("Internal", 5m);
            var deactivated = RiskClassificationModeFactory.CreateRiskClassificationMode("Old", 1m);
            // All three modes are activated; locking one and deactivating another leaves only the
            // first as current.
            foreach (var mode in new[] { active, lockedActive, deactivated }) mode.Activate();
            lockedActive.Lock();
            deactivated.DeActivate();
            var store = Store(cash, locked, reset, active, lockedActive, deactivated);

            Assert.Null(cash.SavingsProductId);
            Assert.Equal(new[] { cash }, store.Query(LoanDisbursementModeSpecifications.DefaultLoanDisbursementMode()));
            Assert.Equal(new[] { active }, store.Query(RiskClassificationModeSpecifications.CurrentRiskClassificationMode()));
        }

        [Fact]
        public void Credit_queries_are_searched_by_identity_and_queued_within_day_cap()
        {
            Func<string, CreditInformationQuery> query = id => CreditInformationQueryFactory.CreateCreditInformationQuery(1, 1, 1, id, 1000m);
            // recent and older get status 1; fresh keeps the status it got from the factory and is
            // left out of every search below.
            CreditInformationQuery recent = query("ID-2345"), older = query("ID-9999"), fresh = query("ID-2345");
            recent.Status = 1;
            older.Status = 1;
            // Three days back: outside the Today range of FullText, and outside a 2-day cap but
            // inside a 3-day cap.
            older.CreatedDate = DateTime.Now.AddDays(-3);
            var store = Store(recent, older, fresh);

            // Text "2345" matches the identity of recent; fresh has the same identity but differs
            // in status, so it is not returned.
            Assert.Equal(new[] { recent }, store.Query(CreditInformationQuerySpecifications.FullText(1, Today, Today, "2345")));
            Assert.Equal(new[] { recent }, store.Query(CreditInformationQuerySpecifications.ThirdPartyNotifiableQueries(2)));
            Assert.Equal(new[] { recent, older }, store.Query(CreditInformationQuerySpecifications.ThirdPartyNotifiableQueries(3)));
        }

        [Fact]
        public void Loan_factories_store_empty_ids_as_null()
        {
            // The empty and null ids passed here come back as a null loanee customer and a null
            // loan case.
            var guarantor = LoanGuarantorFactory.CreateLoanGuarantor(Guid.NewGuid(), Guid.Empty, null, Guid.Empty, 10m, 5m, 100m, 50m, 1.5, 1);
            var deduction = LoanCaseDeductionFactory.CreateLoanCaseDeduction(Guid.NewGuid(), Guid.Empty, 1, "Insurance", 50m, 2, null, TestSupport.Header());
            // A Guid.Empty parent makes this purpose top-level; the child points at it.
            var root = LoanPurposeFactory.CreateLoanPurpose(Guid.Empty, 1, "Business", 0);
            var child = LoanPurposeFactory.CreateLoanPurpose(root.Id, 2, "Stock", 0);

            Assert.NotEqual(Guid.Empty, guarantor.Id);
            Assert.Null(guarantor.LoaneeCustomerId);
            Assert.Null(guarantor.LoanCaseId);
            Assert.Null(deduction.CustomerAccountId);
            // Only the purpose without a parent is returned.
            Assert.Equal(new[] { root }, Store(root, child).Query(LoanPurposeSpecifications.ParentLoanPurposes()));
        }
    }
}
