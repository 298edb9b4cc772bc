/*
 * Checks the vehicle fleet module's specifications against an InMemoryStore held per test-class
 * instance. Because xUnit creates a new instance for each test, every test starts empty. Helpers
 * build owners with their own identities, vehicles on random routes, crew with serial numbers, and
 * receivables created today. Find turns a query into an id array that is compared in order.
 * Several searches reach across aggregates: vehicles match owner numbers and references, crew
 * match vehicle registrations, and cases and receivables match customer details. The tests also
 * pin behaviour for unparsable numeric text, blank text and unknown filter values.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableEntryAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleFleetProductAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelDisciplinaryCaseAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelIncidentAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleProductAgg;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleRouteAgg;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using InMemoryDataLayer;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class VehicleFleetTests
    {
        /// <summary>
        /// Read once per type, so the receivable helper and the date-range searches use the same
        /// midnight value.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// An instance field, so entities added in one test never appear in another test's queries.
        /// </summary>
        private readonly InMemoryStore store = new InMemoryStore();

        private Guid[] Find<T>(ISpecification<T> specification) where T : Entity
        {
            return store.Query(specification).Select(x => x.Id).ToArray();
        }

        /// <summary>
        /// Built with an initializer rather than a factory, so GenerateNewIdentity is called to
        /// give the customer an Id before vehicles, crew and accounts link to it. The card number
        /// is "ID" plus the member number, for example ID501.
        /// </summary>
        private static Customer Owner(int number, string last, string reference1 = null, string reference2 = null)
        {
            var customer = new Customer
            {
                MemberNumber = number, Reference1 = reference1, Reference2 = reference2,
                Individual = new Individual("Jane", last, "ID" + number, null),
            };
            customer.GenerateNewIdentity();
            return customer;
        }

        /// <summary>
        /// The route id is random, so route searches cannot reach vehicles built here.
        /// </summary>
        private static Vehicle Vehicle(Customer owner, string registration)
        {
            return VehicleFactory.CreateVehicle(owner.Id, Guid.NewGuid(), registration, "F-1", null, null);
        }

        /// <summary>
        /// Crew copy the vehicle's customer id and vehicle id. The serial number is set after
        /// creation so numeric searches have something to match.
        /// </summary>
        private static VehiclePersonnel Crew(Vehicle vehicle, string badge, int serialNumber)
        {
            var crew = VehiclePersonnelFactory.CreateVehiclePersonnel(vehicle.CustomerId, vehicle.Id, 1, badge, null);
            crew.SerialNumber = serialNumber;
            return crew;
        }

        /// <summary>
        /// The first two ids are random and the creation date is Today. The remarks and the
        /// optional cost center are the values the tests vary.
        /// </summary>
        private static AutoshopReceivable Receivable(CustomerAccount account, string remarks, Guid? costCenterId = null)
        {
            return AutoshopReceivableFactory.CreateAutoshopReceivable(Guid.NewGuid(), Guid.NewGuid(), account.Id, costCenterId, remarks, Today);
        }

        [Fact]
        public void Fleet_records_are_found_by_the_module_specifications()
        {
            var route = VehicleRouteFactory.CreateVehicleRoute("Nairobi - Thika");
            var jane = Owner(501, "Muthoni");
            var ali = Owner(502, "Hassan");
            var matatu = VehicleFactory.CreateVehicle(jane.Id, route.Id, "KBX 123A", "F-01", "DOC-1", null);
            var bus = VehicleFactory.CreateVehicle(ali.Id, route.Id, "KCA 456B", "F-02", "DOC-2", null);
            var driver = VehiclePersonnelFactory.CreateVehiclePersonnel(jane.Id, matatu.Id, 1, "BDG-1", Today.AddYears(1));
            var account = CustomerAccountFactory.CreateCustomerAccount(jane.Id, Guid.NewGuid(), null, null, "Savings", null);
            var brakes = Receivable(account, "Brake pads");
            var oldBrakes = Receivable(account, "Brake pads");
            // oldBrakes also matches "BRAKE", but moving it 30 days back puts it outside the
            // seven-day range, so only brakes returns.
            oldBrakes.CreatedDate = Today.AddDays(-30);
            var tyres = Receivable(account, "Tyres");
            var line = AutoshopReceivableEntryFactory.CreateAutoshopReceivableEntry(brakes.Id, Guid.NewGuid(), 2, 1500m, "Brake pads", null, "INV-1");
            var tyreLine = AutoshopReceivableEntryFactory.CreateAutoshopReceivableEntry(tyres.Id, Guid.NewGuid(), 4, 6000m, "Tyres", null, "INV-2");
            matatu.Lock();
            store.Add(route, jane, ali, matatu, bus, driver, account, brakes, oldBrakes, tyres, line, tyreLine);

            // The vehicle is locked, yet the full-text search below still returns it.
            Assert.True(matatu.IsLocked);
            // "muthoni" finds the vehicle through its owner's last name.
            Assert.Equal(new[] { matatu.Id }, Find(VehicleSpecifications.VehicleFullText("muthoni", (int)VehicleFilter.LastName)));
            // The driver is found through the registration of the vehicle it is assigned to.
            Assert.Equal(new[] { driver.Id }, Find(VehiclePersonnelSpecifications.VehiclePersonnelFullText("kbx")));
            Assert.Equal(new[] { route.Id }, Find(VehicleRouteSpecifications.FullText("THIKA")));
            Assert.Equal(new[] { brakes.Id }, Find(AutoshopReceivableSpecifications.AutoshopReceivableWithDateRangeAndFullText(Today.AddDays(-7), Today, "BRAKE", (int)AutoshopReceivableFilter.Remarks)));
            // Entries are selected by receivable id, so tyreLine, which belongs to tyres, is left
            // out.
            Assert.Equal(new[] { line.Id }, Find(AutoshopReceivableEntrySpecifications.AutoshopReceivableEntryWithAutoshopReceivableId(brakes.Id)));
        }

        [Fact]
        public void Vehicle_search_matches_numbers_exactly_or_falls_back_to_references()
        {
            var jane = Owner(501, "Muthoni", "ACC-X", "MEM-X");
            var ali = Owner(502, "Hassan");
            // 5010 is the second owner's account number, while the first owner's member number is
            // 501.
            ali.AccountNumber = 5010;
            var matatu = Vehicle(jane, "KBX 123A");
            var bus = Vehicle(ali, "KCA 456B");
            store.Add(jane, ali, matatu, bus);
            Func<string, VehicleFilter, Guid[]> search = (text, filter) => Find(VehicleSpecifications.VehicleFullText(text, (int)filter));

            // "M-0501" is expected to resolve to member number 501, despite the prefix and leading
            // zero, and to match that owner only.
            Assert.Equal(new[] { matatu.Id }, search("M-0501", VehicleFilter.MemberNumber));
            // "mem-x" cannot be read as a number, so the search falls back to the owner's
            // references, here Reference2, ignoring case.
            Assert.Equal(new[] { matatu.Id }, search("mem-x", VehicleFilter.MemberNumber));
            // "5,010" with a group separator is expected to parse to 5010, the second owner's
            // account number.
            Assert.Equal(new[] { bus.Id }, search("5,010", VehicleFilter.AccountNumber));
            // The AccountNumber fallback reaches Reference1, "ACC-X".
            Assert.Equal(new[] { matatu.Id }, search("acc-x", VehicleFilter.AccountNumber));
            Assert.Equal(new[] { bus.Id }, search("kca", VehicleFilter.VehicleRegistrationNumber));
            // Whitespace text is expected to add no condition, so both vehicles return, as they do
            // for the unknown filter value 999.
            Assert.Equal(new[] { matatu.Id, bus.Id }, search(" ", VehicleFilter.Email));
            Assert.Equal(new[] { matatu.Id, bus.Id }, search("zzz", (VehicleFilter)999));
        }

        [Fact]
        public void Crew_and_disciplinary_searches_match_numeric_text_on_the_serial_number()
        {
            var jane = Owner(1, "Muthoni");
            var matatu = Vehicle(jane, "KBX 450A");
            // Serial numbers 12 and 7 let numeric text pick out one crew member.
            var driver = Crew(matatu, "BDG-1", 12);
            var conductor = Crew(matatu, "BDG-2", 7);
            Func<VehiclePersonnel, string, VehiclePersonnelDisciplinaryCase> caseOf = (crew, court) =>
                VehiclePersonnelDisciplinaryCaseFactory.CreateVehiclePersonnelDisciplinaryCase(crew.Id, Today, "Overloading", court, null, 5000m, 0m, 0m, null, null, null, null, null, null, null);
            var nakuru = caseOf(driver, "Nakuru Law Courts");
            var milimani = caseOf(conductor, "Milimani");
            store.Add(jane, matatu, driver, conductor, nakuru, milimani);

            // "12" matches the driver's serial number, not the "KBX 450A" registration.
            Assert.Equal(new[] { driver.Id }, Find(VehiclePersonnelSpecifications.VehiclePersonnelFullText("12")));
            // Non-numeric text matches the badge, which both crew members' badges contain.
            Assert.Equal(new[] { driver.Id, conductor.Id }, Find(VehiclePersonnelSpecifications.VehiclePersonnelFullText("bdg")));
            // A case reaches its crew member's serial number, so "12" finds only the driver's
            // case.
            Assert.Equal(new[] { nakuru.Id }, Find(VehiclePersonnelDisciplinaryCaseSpecifications.FullText("12")));
            // Both cases reach the owner's last name through their crew member's customer id.
            Assert.Equal(new[] { nakuru.Id, milimani.Id }, Find(VehiclePersonnelDisciplinaryCaseSpecifications.FullText("muthoni")));
            // The court field is matched ignoring case.
            Assert.Equal(new[] { milimani.Id }, Find(VehiclePersonnelDisciplinaryCaseSpecifications.FullText("MILIMANI")));
        }

        [Fact]
        public void Autoshop_receivable_search_matches_numbers_exactly_and_ignores_unparsable_text_or_unknown_filters()
        {
            var costCenter = Guid.NewGuid();
            var jane = Owner(123, "Muthoni");
            var ali = Owner(456, "Hassan");
            ali.SerialNumber = 77;
            var janeAccount = CustomerAccountFactory.CreateCustomerAccount(jane.Id, Guid.NewGuid(), null, null, "Savings", null);
            var aliAccount = CustomerAccountFactory.CreateCustomerAccount(ali.Id, Guid.NewGuid(), null, null, "Savings", null);
            // Passing Guid.Empty as the cost center is expected to be stored as null, which the
            // first assertion checks.
            var service = Receivable(janeAccount, "Service", Guid.Empty);
            var repair = Receivable(aliAccount, "Repair", costCenter);
            var later = Receivable(janeAccount, "Service");
            service.VoucherNumber = 1001;
            repair.VoucherNumber = 1002;
            // Moving later past the range end, Today, keeps it out of every search below.
            later.CreatedDate = Today.AddDays(1).AddHours(1);
            store.Add(jane, ali, janeAccount, aliAccount, service, repair, later);
            Func<string, AutoshopReceivableFilter, Guid[]> search = (text, filter) =>
                Find(AutoshopReceivableSpecifications.AutoshopReceivableWithDateRangeAndFullText(Today.AddDays(-1), Today, text, (int)filter));

            Assert.Equal(new Guid?[] { null, costCenter }, new[] { service.CostCenterId, repair.CostCenterId });
            // "1,001" parses to 1001 and matches that voucher exactly, not 1002.
            Assert.Equal(new[] { service.Id }, search("1,001", AutoshopReceivableFilter.VoucherNumber));
            // With the letter prefix, this text is expected to add no voucher condition, so both
            // in-range receivables return.
            Assert.Equal(new[] { service.Id, repair.Id }, search("V-1001", AutoshopReceivableFilter.VoucherNumber));
            // 77 is the second owner's customer serial number, reached through the account the
            // receivable belongs to.
            Assert.Equal(new[] { repair.Id }, search("77", AutoshopReceivableFilter.CustomerSerialNumber));
            // "M-00123" is expected to resolve to member number 123, the first owner's.
            Assert.Equal(new[] { service.Id }, search("M-00123", AutoshopReceivableFilter.MemberNumber));
            Assert.Equal(new[] { service.Id, repair.Id }, search("zzz", (AutoshopReceivableFilter)999));
        }

        [Fact]
        public void Fleet_products_store_empty_links_as_null_and_vehicle_products_split_by_lock()
        {
            var savings = Guid.NewGuid();
            // Guid.Empty for the second product link is expected to be stored as null, as asserted
            // below.
            var product = VehicleFleetProductFactory.CreateVehicleFleetProduct(savings, Guid.Empty, 1, "Daily contribution", 200m, 1, true);
            var owner = Owner(9, "Owner");
            var matatu = Vehicle(owner, "KDA 001A");
            var active = VehicleProductFactory.CreateVehicleProduct(matatu.Id, product.Id, Guid.NewGuid(), 250m, null, false);
            // Only the final flag differs. The test expects the true one from
            // LockedVehicleProductWithVehicleId alone, and the false one from the other two
            // vehicle-product queries.
            var locked = VehicleProductFactory.CreateVehicleProduct(matatu.Id, product.Id, Guid.NewGuid(), 250m, null, true);
            store.Add(product, owner, matatu, active, locked);

            Assert.Equal(new Guid?[] { savings, null }, new[] { product.SavingsProductId, product.InvestmentProductId });
            Assert.Equal(new[] { product.Id }, Find(VehicleFleetProductSpecifications.FullText("DAILY")));
            Assert.Equal(new[] { active.Id }, Find(VehicleProductSpecifications.VehicleProductWithVehicleId(matatu.Id)));
            Assert.Equal(new[] { locked.Id }, Find(VehicleProductSpecifications.LockedVehicleProductWithVehicleId(matatu.Id)));
            // The registration search ignores case and returns only the unlocked product.
            Assert.Equal(new[] { active.Id }, Find(VehicleProductSpecifications.VehicleProductWithRegistrationNumber("kda 001a")));
        }

        [Fact]
        public void Vehicle_products_are_narrowed_by_text_in_their_remarks_only_when_it_is_given()
        {
            var owner = Owner(9, "Owner");
            var matatu = Vehicle(owner, "KDA 001A");
            // Each product gets random ids, so only the remarks separate them.
            Func<string, VehicleProduct> link = remarks => VehicleProductFactory.CreateVehicleProduct(matatu.Id, Guid.NewGuid(), Guid.NewGuid(), 250m, remarks, false);
            var weekly = link("Weekly contribution");
            var daily = link("Daily contribution");
            var bare = link(null);
            store.Add(owner, matatu, weekly, daily, bare);

            // "WEEKLY" narrows the results to remarks that contain it, ignoring case.
            Assert.Equal(new[] { weekly.Id }, Find(VehicleProductSpecifications.VehicleProductWithVehicleId(matatu.Id, "WEEKLY")));
            // Whitespace text adds no narrowing, so even the product with null remarks returns.
            Assert.Equal(new[] { weekly.Id, daily.Id, bare.Id }, Find(VehicleProductSpecifications.VehicleProductWithVehicleId(matatu.Id, " ")));
        }
    }
}
