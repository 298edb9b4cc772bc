/*
 * Tests the microcredit factories for officers, groups and members, and the officer search
 * specifications, against a store kept per test instance. Officer stores a customer, an employee
 * for that customer and an officer for that employee, so officer searches can match customer and
 * employee fields through those links. Officers reduces each result to sorted officer remarks,
 * which serve as labels. Member fills every personal field so the member tests can see which
 * fields the factory keeps for each member type.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupAgg;
using Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupMemberAgg;
using Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditOfficerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class MicroCreditTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts with an empty store.
        /// </summary>
        private readonly InMemoryStore store = new InMemoryStore();

        private string[] Officers(ISpecification<MicroCreditOfficer> specification)
        {
            // Sorting makes the comparison independent of the store's order.
            return store.Query(specification).Select(o => o.Remarks).OrderBy(r => r).ToArray();
        }

        /// <summary>
        /// The customer's last name is fixed, so first name, numbers, Reference2, NSSF number and
        /// employee remarks are what separate officers.
        /// </summary>
        private MicroCreditOfficer Officer(string remarks, string firstName, int memberNumber = 0, int accountNumber = 0,
            string reference2 = null, string nssfNumber = null, string employeeRemarks = null)
        {
            var customer = new Customer
            {
                MemberNumber = memberNumber,
                AccountNumber = accountNumber,
                Reference2 = reference2,
                Individual = new Individual(firstName, "Achieng", null, null),
            };
            customer.GenerateNewIdentity();
            var employee = EmployeeFactory.CreateEmployee(customer.Id, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), null, null,
                nssfNumber, null, 0, null, null, 0, 0, employeeRemarks, null, false);
            var officer = MicroCreditOfficerFactory.CreateMicroCreditOfficer(employee.Id, remarks);
            store.Add(customer, employee, officer);
            return officer;
        }

        private static MicroCreditGroupMember Member(MicroCreditGroupMemberType type, Guid? customerId)
        {
            return MicroCreditGroupMemberFactory.CreateMicroCreditGroupMember(Guid.NewGuid(), (int)type, customerId, 1, "Jane", "Wambui",
                "Kamau", "Anjiru", "Kikuyu", 1, 1, "12345678", "SN-1", 2, 3, new Address(null, null, null, null, "Nakuru", null, null, null), 4, 2, "treasurer");
        }

        [Fact]
        public void Micro_credit_job_sets_up_officers_groups_and_members_and_finds_officers()
        {
            var grace = Officer("grace", "Grace");
            var peter = Officer("peter", "Peter");
            Officer("gregory", "Gregory");
            // peter is locked before the searches, yet the employee-id lookup still returns him.
            peter.Lock();
            var group = MicroCreditGroupFactory.CreateMicroCreditGroup(null, Guid.NewGuid(), grace.Id, 1, "Savings", "Poultry",
                4, 2, "Chief's camp", new TimeSpan(14, 0, 0), 5, 30, null);
            // An existing-customer member built from the group's CustomerId, which the factory
            // keeps.
            var member = MicroCreditGroupMemberFactory.CreateMicroCreditGroupMember(group.Id, (int)MicroCreditGroupMemberType.ExistingCustomer,
                group.CustomerId, 0, null, null, null, null, null, 0, 0, null, null, 0, 0, null, 1, 1, null);
            store.Add(group, member);

            Assert.True(peter.IsLocked);
            Assert.Equal(group.CustomerId, member.CustomerId);
            // "GR" matches two of the three first names regardless of case, but not peter's.
            Assert.Equal(new[] { "grace", "gregory" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("GR", (int)EmployeeFilter.FirstName)));
            Assert.Equal(new[] { "peter" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerWithEmployeeId(peter.EmployeeId)));
        }

        [Fact]
        public void Member_factory_fills_customer_link_or_personal_details_by_member_type()
        {
            var customerId = Guid.NewGuid();

            var existing = Member(MicroCreditGroupMemberType.ExistingCustomer, customerId);
            // ExistingCustomer with Guid.Empty stores a null customer id.
            var existingWithoutCustomer = Member(MicroCreditGroupMemberType.ExistingCustomer, Guid.Empty);
            // NewCustomer drops the customer id and keeps the personal details.
            var newCustomer = Member(MicroCreditGroupMemberType.NewCustomer, customerId);
            // An undefined type keeps neither the customer id nor the details.
            var unknown = Member((MicroCreditGroupMemberType)7, customerId);

            Assert.Equal(customerId, existing.CustomerId);
            Assert.Null(existing.FirstName);
            Assert.Null(existingWithoutCustomer.CustomerId);
            Assert.Null(newCustomer.CustomerId);
            Assert.Equal(new object[] { "Jane", "Wambui", "Kamau", "Anjiru", "Kikuyu", "12345678", "SN-1", (byte)1, (byte)1, (byte)1, (byte)2, (byte)3 },
                new object[] { newCustomer.FirstName, newCustomer.LastName, newCustomer.Family, newCustomer.Clan, newCustomer.EthnicGroup,
                    newCustomer.IdentityCardNumber, newCustomer.IdentityCardSerialNumber, newCustomer.Salutation, newCustomer.Nationality,
                    newCustomer.IdentityCardType, newCustomer.Gender, newCustomer.Relationship });
            Assert.Null(unknown.CustomerId);
            Assert.Null(unknown.FirstName);
            // Address city, designation, loan cycle and remarks are kept for all three types.
            Assert.All(new[] { existing, newCustomer, unknown }, m => Assert.Equal(("Nakuru", (byte)4, (short)2, "treasurer"), (m.Address.City, m.Designation, m.LoanCycle, m.Remarks)));
        }

        [Fact]
        public void Officer_number_filters_match_exactly_or_fall_back_to_reference_patterns()
        {
            Officer("exact", "Ann", memberNumber: 42, accountNumber: 7);
            // 420 and 70 contain the first officer's digits, and Reference2 holds "M-0042", so the
            // exact searches must not return this officer.
            Officer("lookalike", "Ben", memberNumber: 420, accountNumber: 70, reference2: "M-0042-xab");

            // "M-0042" matches member number 42 exactly, not 420 and not the reference holding the
            // same text.
            Assert.Equal(new[] { "exact" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("M-0042", (int)EmployeeFilter.MemberNumber)));
            // "XAB" holds no number, so it falls back to Reference2, matched regardless of case.
            Assert.Equal(new[] { "lookalike" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("XAB", (int)EmployeeFilter.MemberNumber)));
            // "A/C 7" matches account 7, not 70.
            Assert.Equal(new[] { "exact" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("A/C 7", (int)EmployeeFilter.AccountNumber)));
        }

        [Fact]
        public void Officer_filters_read_the_employee_or_the_officer_and_unknown_or_blank_add_nothing()
        {
            Officer("field mentor", "Ann", nssfNumber: "NSSF-991");
            // The second employee's own remarks are "mentor", but its officer's remarks are not.
            Officer("back office", "Ben", nssfNumber: "NSSF-100", employeeRemarks: "mentor");

            // The NSSF filter reads the employee and matches part of the number.
            Assert.Equal(new[] { "field mentor" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("991", (int)EmployeeFilter.NSSFNumber)));
            // The Remarks filter reads the officer's remarks, so the employee remarks "mentor" do
            // not match.
            Assert.Equal(new[] { "field mentor" }, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("mentor", (int)EmployeeFilter.Remarks)));
            // Filter None adds no condition, so both officers return.
            Assert.Equal(2, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("mentor", (int)EmployeeFilter.None)).Length);
            // Whitespace text adds no condition.
            Assert.Equal(2, Officers(MicroCreditOfficerSpecifications.MicroCreditOfficerFullText("  ", (int)EmployeeFilter.Remarks)).Length);
        }
    }
}
