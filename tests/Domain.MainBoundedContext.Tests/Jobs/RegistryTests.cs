/*
 * Exercises the registry module's factories, specifications, equality comparer and entity mapping
 * against an in-memory store. Most tests build entities with the small helpers below, add them to
 * the store, run a specification through Find, and compare the returned ids with the expected
 * ones. xUnit creates a new class instance for each test, so each test queries only the records it
 * added itself. Created dates and search windows are all anchored to the one shared Today value.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Domain.MainBoundedContext.RegistryModule.Aggregates.AdministrativeDivisionAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EducationRegisterAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EducationVenueAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestNextOfKinAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionEntryAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberTypeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyDocumentAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalNotificationAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchEntryAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using InMemoryDataLayer;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class RegistryTests
    {
        /// <summary>
        /// Read once when the type is initialised, so every test measures dates from the same local
        /// midnight, even if the run crosses midnight.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        private readonly InMemoryStore store = new InMemoryStore();

        /// <summary>
        /// Ids come back in the order the store yields matches. The expected arrays list records in
        /// the order they were added, and Assert.Equal on arrays also checks order.
        /// </summary>
        private Guid[] Find<T>(ISpecification<T> specification) where T : Entity
        {
            return store.Query(specification).Select(x => x.Id).ToArray();
        }

        private static Customer Member(int number, string last)
        {
            // The first name is fixed and only the last name varies, so last-name searches can
            // tell members apart. GenerateNewIdentity runs before returning so callers can use
            // customer.Id as the link for payroll numbers, notices and agencies.
            var customer = new Customer { MemberNumber = number, Individual = new Individual("Ann", last, null, null) };
            customer.GenerateNewIdentity();
            return customer;
        }

        private static Employer Employer(string description, Guid? parentId = null)
        {
            // Only the description and parentId vary. A null parentId makes a top-level employer,
            // which is what ParentEmployers is expected to return.
            return EmployerFactory.CreateEmployer(parentId, description, null, "C1", 1, null, 0, 3, false, false, false, false);
        }

        private static WithdrawalNotification Notice(Customer customer)
        {
            var notice = new WithdrawalNotification { CustomerId = customer.Id };
            notice.GenerateNewIdentity();
            return notice;
        }

        private static EnrollmentRequest Request(string last, string card, string registration = null, Guid?[] ids = null)
        {
            // With no ids, all seven references are null. Positions 0 to 6 go to the factory in
            // the same order that the keys lambda in the null-reference test reads them back.
            // CreatedDate is not set here, and the date-window tests expect the default to fall on
            // the current day.
            ids = ids ?? new Guid?[7];
            return EnrollmentRequestFactory.CreateEnrollmentRequest(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5], ids[6], "PF-1", "A00", "PR-1",
                new Individual("Grace", last, card, null), new NonIndividual(null, registration), null, 500m, Today, "agent", null, false, false, "TX", null, null);
        }

        [Fact]
        public void Registry_records_are_found_by_the_module_specifications()
        {
            var ministry = Employer("Ministry of Health");
            var county = Employer("County Health", ministry.Id);
            var grace = Member(101, "Wanjiku");
            var peter = Member(102, "Otieno");
            var checkOff = PayrollNumberTypeFactory.CreatePayrollNumberType("Check-off", null);
            var legacy = PayrollNumberTypeFactory.CreatePayrollNumberType("Legacy", null);
            // Both types are marked default but legacy is then locked. The default-type query is
            // expected to return only checkOff, so a locked default does not count.
            checkOff.SetAsDefault();
            legacy.SetAsDefault();
            legacy.Lock();
            var graceNumber = PayrollNumberFactory.CreatePayrollNumber(grace.Id, checkOff.Id, null, "PR-100");
            var peterNumber = PayrollNumberFactory.CreatePayrollNumber(peter.Id, legacy.Id, null, "PR-200");
            var recent = Request("Wanjiku", "1111");
            var old = Request("Wanjiru", "2222");
            // The old request's last name shares the search prefix but is moved 30 days back,
            // outside the 7-day window used below. The request for the other member fails on the
            // name instead.
            old.CreatedDate = Today.AddDays(-30);
            var other = Request("Kamau", "3333");
            store.Add(ministry, county, grace, peter, checkOff, legacy, graceNumber, peterNumber, recent, old, other);

            // The upper-case partial text still matches the recent request's last name, so the
            // name filter is expected to ignore case and accept partial text.
            Assert.Equal(new[] { recent.Id }, Find(EnrollmentRequestSpecifications.EnrollmentRequestFullText(Today.AddDays(-7), Today, "WANJ", (int)EnrollmentRequestFilter.IndividualLastName)));
            // The payroll number is found through its customer's last name, not through any field
            // of its own.
            Assert.Equal(new[] { peterNumber.Id }, Find(PayrollNumberSpecifications.PayrollNumberFullText("otie", (int)PayrollNumberFilter.LastName)));
            Assert.Equal(new[] { checkOff.Id }, Find(PayrollNumberTypeSpecifications.DefaultPayrollNumberType()));
            Assert.Equal(new[] { ministry.Id }, Find(EmployerSpecifications.ParentEmployers()));
        }

        [Fact]
        public void Enrollment_request_factory_stores_empty_references_as_null()
        {
            // Seven distinct ids must survive unchanged, while seven Guid.Empty values must come
            // back as nulls. new Guid?[7] is exactly seven nulls.
            var given = Enumerable.Range(0, 7).Select(_ => (Guid?)Guid.NewGuid()).ToArray();
            var linked = Request("A", "1", ids: given);
            var empty = Request("B", "2", ids: Enumerable.Repeat((Guid?)Guid.Empty, 7).ToArray());
            Func<EnrollmentRequest, Guid?[]> keys = r => new[] { r.EmployerId, r.DutyStationId, r.AdministrativeDivisionId, r.EmploymentSectorId, r.RelationshipManagerId, r.MembershipClassId, r.ElectoralZoneId };

            Assert.Equal(given, keys(linked));
            Assert.Equal(new Guid?[7], keys(empty));
        }

        [Fact]
        public void Enrollment_next_of_kin_nominee_flag_is_stored_with_the_others()
        {
            var builder = new DbModelBuilder();
            // Ignoring EnrollmentRequest leaves exactly one entity type in the store model, which
            // Single() requires. Otherwise the navigation from next-of-kin would pull the request
            // into the model.
            builder.Ignore<EnrollmentRequest>();
            builder.Entity<EnrollmentRequestNextOfKin>();
            var columns = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).StoreModel.EntityTypes.Single().Properties.Select(p => p.Name);

            // Both flags must be mapped to columns, so the nominee flag is stored alongside the
            // next-of-kin flag.
            Assert.Contains("IsNominee", columns);
            Assert.Contains("IsNextOfKin", columns);
        }

        [Fact]
        public void Enrollment_search_keeps_the_whole_end_day_and_ignores_blank_text_or_unknown_filters()
        {
            var today = Request("Achieng", "1");
            var unnamed = Request(null, "2");
            var tomorrow = Request("Achieng", "3");
            // Created at 01:00 the day after Today, this request sits just past a window that ends
            // on Today.
            tomorrow.CreatedDate = Today.AddDays(1).AddHours(1);
            store.Add(today, unnamed, tomorrow);

            // A window of Today to Today still includes a request created during that day, so the
            // end bound covers the whole day. Whitespace text disables the name filter, which is
            // why the request with no last name is also returned.
            Assert.Equal(new[] { today.Id, unnamed.Id }, Find(EnrollmentRequestSpecifications.EnrollmentRequestFullText(Today, Today, " ", (int)EnrollmentRequestFilter.IndividualLastName)));
            // An unknown filter code is expected to ignore the text entirely, giving the same
            // result as blank text.
            Assert.Equal(new[] { today.Id, unnamed.Id }, Find(EnrollmentRequestSpecifications.EnrollmentRequestFullText(Today, Today, "zzz", 999)));
        }

        [Fact]
        public void Identity_card_lookup_leaves_out_status_4_only_when_exact()
        {
            var open = Request("A", "12345678");
            var rejected = Request("B", "12345678");
            rejected.Status = 4;
            // This card ends with the searched number but is longer, so an exact-number lookup
            // must not match it in either mode.
            var longer = Request("C", "912345678");
            store.Add(open, rejected, longer);

            // With the flag true, the status-4 request is left out. With false it is returned, and
            // the longer card is still excluded both times.
            Assert.Equal(new[] { open.Id }, Find(EnrollmentRequestSpecifications.EnrollmentRequestIndividualIdentityCardNumber("12345678", true)));
            Assert.Equal(new[] { open.Id, rejected.Id }, Find(EnrollmentRequestSpecifications.EnrollmentRequestIndividualIdentityCardNumber("12345678", false)));
        }

        [Fact]
        public void Enrollment_requests_are_equal_by_id_card_or_else_registration_number()
        {
            var comparer = new EnrollmentRequestEqualityComparer();
            var card = Request("A", "A123", "REG-1");
            var sameCard = Request("B", "a123");
            sameCard.Origin = 2;
            // A whitespace card counts as no card, so this request is compared by its registration
            // number instead.
            var noCard = Request("C", " ", "reg-1");
            var otherCard = Request("D", "B999", "REG-1");
            var bare = Request("E", null);

            // Two nulls are equal, null against a request is not, and the same instance equals
            // itself even when it has neither a card nor a registration number.
            Assert.True(comparer.Equals(null, null));
            Assert.False(comparer.Equals(card, null));
            Assert.True(comparer.Equals(bare, bare));
            // Card numbers compare without regard to case, and a different Origin does not matter.
            Assert.True(comparer.Equals(card, sameCard));
            Assert.True(comparer.Equals(noCard, card));
            // When both requests have cards, the cards decide. A shared registration number cannot
            // make different cards equal.
            Assert.False(comparer.Equals(card, otherCard));
            // The bare request has no card and no registration number, so there is nothing to
            // compare with the registration-only request.
            Assert.False(comparer.Equals(bare, noCard));
            // Distinct checks hash codes before Equals, so GetHashCode must also agree for the two
            // case-differing cards for just one request to remain.
            Assert.Single(new[] { card, sameCard }.Distinct(comparer));
        }

        [Fact]
        public void Payroll_numbers_store_empty_links_as_null_and_match_serial_numbers_exactly()
        {
            var type = PayrollNumberTypeFactory.CreatePayrollNumberType("Check-off", null);
            var account = Guid.NewGuid();
            var big = Member(5, "Big");
            var small = Member(1024, "Small");
            // The big member's member number is 5 but its serial number is 1024, the small
            // member's member number. This lets the serial-number search show which field it
            // reads.
            big.SerialNumber = 1024;
            var bigNumber = PayrollNumberFactory.CreatePayrollNumber(big.Id, type.Id, account, "R1");
            // Guid.Empty for both type and account is expected to be stored as null, as the next
            // assertion checks.
            var smallNumber = PayrollNumberFactory.CreatePayrollNumber(small.Id, Guid.Empty, Guid.Empty, "R2");
            store.Add(type, big, small, bigNumber, smallNumber);

            Assert.Equal(new Guid?[] { type.Id, account, null, null }, new[] { bigNumber.PayrollNumberTypeId, bigNumber.BeneficiaryCustomerAccountId, smallNumber.PayrollNumberTypeId, smallNumber.BeneficiaryCustomerAccountId });
            // Text with a group separator is expected to resolve to 1024 and match only the serial
            // number, not member number 1024.
            Assert.Equal(new[] { bigNumber.Id }, Find(PayrollNumberSpecifications.PayrollNumberFullText("1,024", (int)PayrollNumberFilter.SerialNumber)));
            // Non-numeric text drops the serial-number condition, so both payroll numbers come
            // back.
            Assert.Equal(2, Find(PayrollNumberSpecifications.PayrollNumberFullText("abc", (int)PayrollNumberFilter.SerialNumber)).Length);
        }

        [Fact]
        public void Point_of_sale_searches_match_member_numbers_exactly()
        {
            var agent = Member(101, "Agent");
            var trader = Member(1010, "Trader");
            var kiosk = PointOfSaleAgencyFactory.CreatePointOfSaleAgency(agent.Id, Guid.NewGuid(), Guid.NewGuid(), "Kiosk", "Retail", null, null, "P1");
            var shop = PointOfSaleAgencyFactory.CreatePointOfSaleAgency(trader.Id, Guid.NewGuid(), Guid.NewGuid(), "Shop", "Retail", null, null, "P2");
            var licence = PointOfSaleAgencyDocumentFactory.CreatePointOfSaleAgencyDocument(shop.Id, "a.pdf", "Licence", null, "application/pdf", "D1");
            store.Add(agent, trader, kiosk, shop, licence);

            // A leading zero and separator still resolve to 101. The match is exact, so member
            // 1010's agency is left out.
            Assert.Equal(new[] { kiosk.Id }, Find(PointOfSaleAgencySpecifications.FullText("0,101", (int)PointOfSaleAgencyFilter.AssignedMemberNumber)));
            // Prefixed text is not taken as a member number here, so the condition is dropped and
            // both agencies are returned.
            Assert.Equal(2, Find(PointOfSaleAgencySpecifications.FullText("M-101", (int)PointOfSaleAgencyFilter.AssignedMemberNumber)).Length);
            // Documents are found through the member number assigned to their agency, so the
            // licence attached to the shop matches 1010.
            Assert.Equal(new[] { licence.Id }, Find(PointOfSaleAgencyDocumentSpecifications.FullText("1010", (int)PointOfSaleAgencyFilter.MemberNumber)));
        }

        [Fact]
        public void Withdrawal_entries_are_queued_by_status_and_days_cap_and_found_by_member_number()
        {
            var authorized = WithdrawalSettlementBatchFactory.CreateWithdrawalSettlementBatch(Guid.NewGuid(), 1, "B1", 1);
            authorized.Status = (byte)WithdrawalSettlementBatchStatus.Authorized;
            // This batch keeps its factory status, so its entries must not be queued.
            var unauthorized = WithdrawalSettlementBatchFactory.CreateWithdrawalSettlementBatch(Guid.NewGuid(), 1, "B2", 1);
            var near = Member(1234, "Near");
            var far = Member(99, "Far");
            var nearNotice = Notice(near);
            var farNotice = Notice(far);
            Func<WithdrawalSettlementBatch, WithdrawalNotification, int, WithdrawalSettlementBatchEntry> entry = (batch, notice, age) =>
            {
                var item = WithdrawalSettlementBatchEntryFactory.CreateWithdrawalSettlementBatchEntry(batch.Id, notice.Id, "E");
                // Each entry is created at 23:00 on the day `age` days before Today. With a cap of
                // 5, the 5-day entry is inside and the 6-day one is outside.
                item.CreatedDate = Today.AddDays(-age).AddHours(23);
                return item;
            };
            var fresh = entry(authorized, nearNotice, 0);
            var capped = entry(authorized, farNotice, 5);
            var stale = entry(authorized, nearNotice, 6);
            var held = entry(unauthorized, nearNotice, 1);
            var failed = entry(authorized, nearNotice, 1);
            // Entries only count for the queue at status 0, which this one leaves.
            failed.Status = 1;
            store.Add(authorized, unauthorized, near, far, nearNotice, farNotice, fresh, capped, stale, held, failed);

            // Only entries at status 0, in the authorized batch and no more than 5 days old
            // remain: the fresh and capped entries.
            Assert.Equal(new[] { fresh.Id, capped.Id }, Find(WithdrawalSettlementBatchEntrySpecifications.QueableWithdrawalSettlementBatchEntries(5)));
            // Within the authorized batch at status 0, the prefixed, separated text is expected to
            // find member 1234. That keeps fresh and stale and drops the far member's capped
            // entry.
            Assert.Equal(new[] { fresh.Id, stale.Id }, Find(WithdrawalSettlementBatchEntrySpecifications.WithdrawalSettlementBatchEntryWithWithdrawalSettlementBatchId(
                authorized.Id, 0, "M-1,234", (int)CustomerFilter.MemberNumber)));
        }

        [Fact]
        public void Locked_loan_product_exemptions_stop_exempting_their_customers()
        {
            var loanProduct = Guid.NewGuid();
            var customer = Member(7, "Exempt");
            var exemption = LoanProductExemptionFactory.CreateLoanProductExemption(loanProduct, "Staff");
            var entry = LoanProductExemptionEntryFactory.CreateLoanProductExemptionEntry(exemption.Id, customer.Id, null);
            store.Add(customer, exemption, entry);
            // The same specification is queried after each change, so its result follows the
            // exemption's locked state at query time.
            var byLoanProduct = LoanProductExemptionEntrySpecifications.LoanProductExemptionEntryWithCustomerIdAndLoanProductId(customer.Id, loanProduct);

            exemption.Lock();
            Assert.Empty(Find(byLoanProduct));
            exemption.UnLock();
            Assert.Equal(new[] { entry.Id }, Find(byLoanProduct));
        }

        [Fact]
        public void Look_ups_store_empty_parents_as_null_and_search_description_or_remarks()
        {
            // Guid.Empty as the parent is expected to be stored as null, which makes the county a
            // top-level division.
            var county = AdministrativeDivisionFactory.CreateAdministrativeDivision(Guid.Empty, "Kiambu", 1, null);
            var ward = AdministrativeDivisionFactory.CreateAdministrativeDivision(county.Id, "Ruiru", 2, "near Kiambu road");
            var membership = MembershipClassFactory.CreateMembershipClass(Guid.Empty, Guid.Empty, Guid.Empty, "Ordinary", 0, 0, 0, null, "M", null);
            store.Add(county, ward);

            Assert.Equal(new[] { county.Id }, Find(AdministrativeDivisionSpecifications.ParentAdministrativeDivisions()));
            // Case-insensitive text matches the county through its description and the ward
            // through its remarks.
            Assert.Equal(new[] { county.Id, ward.Id }, Find(AdministrativeDivisionSpecifications.AdministrativeDivisionFullText("kiambu")));
            // The membership class is never added to the store. Only its three links are checked,
            // and each should come back null rather than Guid.Empty.
            Assert.Equal(new Guid?[3], new[] { membership.NumberingSeriesId, membership.PrincipalInvestmentProductId, membership.PrincipalSavingsProductId });
        }

        [Fact]
        public void Education_registers_are_found_by_venue_and_stay_active_until_they_end()
        {
            var period = Guid.NewGuid();
            var hall = EducationVenueFactory.CreateEducationVenue("Town Hall", false);
            var current = EducationRegisterFactory.CreateEducationRegister(period, hall.Id, "Savings clinic", new Duration(Today, Today.AddDays(2)), null, false);
            // The past register uses a venue that is not in the store, and its period ended eight
            // days ago.
            var past = EducationRegisterFactory.CreateEducationRegister(period, Guid.NewGuid(), "Loans clinic", new Duration(Today.AddDays(-9), Today.AddDays(-8)), null, false);
            store.Add(hall, current, past);

            // Lower-case text matches the venue's description, so registers are searched through
            // their venue.
            Assert.Equal(new[] { current.Id }, Find(EducationRegisterSpecifications.EducationRegisterFullText("town hall")));
            // The current register starts on Today and ends two days later, so it counts as active
            // on its first day.
            Assert.Equal(new[] { current.Id }, Find(EducationRegisterSpecifications.ActiveEducationRegister()));
        }
    }
}
