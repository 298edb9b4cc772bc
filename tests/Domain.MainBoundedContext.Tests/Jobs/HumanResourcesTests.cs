/*
 * Checks human-resources query specifications and factories against an in-memory store. Tests
 * create customers, employees and related records with shared helpers, place records just inside
 * or outside date, status, lock or time limits, and compare the ids a specification returns with
 * the expected list. Customer and employee records are stored with the records being searched, so
 * the expected results show which linked fields each search looks at.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAppraisalPeriodAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeSuppressedPermissionAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EventRegisterAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceMeasureAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceObjectiveAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformancePillarAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingPeriodAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class HumanResourcesTests
    {
        static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// The identity is generated by hand because the customer is created directly rather than
        /// through a factory.
        /// </summary>
        static Customer NewCustomer(string first, string last, int memberNumber, string reference2 = null)
        {
            var customer = new Customer { Individual = new Individual(first, last, null, null), MemberNumber = memberNumber, Reference2 = reference2 };
            customer.GenerateNewIdentity();
            return customer;
        }

        static Employee NewEmployee(Customer customer, Guid designationId, string nhif = null) =>
            EmployeeFactory.CreateEmployee(customer.Id, Guid.NewGuid(), designationId, Guid.NewGuid(), null, null, "NSSF-1", nhif, 1, Today, null, 15, 0, "staff", null, false);

        /// <summary>
        /// Dates the record from DateTime.Now minus the given days, so a default of zero puts it
        /// inside any range ending today.
        /// </summary>
        static EventRegister Event(Employee employee, string title, int daysAgo = 0)
        {
            var register = EventRegisterFactory.CreateEventRegister(employee.Id, title, null, 1, new Duration(Today, Today), null, null, null, "HQ", title);
            register.CreatedDate = DateTime.Now.AddDays(-daysAgo);
            return register;
        }

        /// <summary>
        /// The ids are not sorted, so each expected array must follow the order the query returns;
        /// the tests list them in the order the records were added.
        /// </summary>
        static Guid[] Ids<T>(InMemoryStore store, ISpecification<T> spec) where T : Entity => store.Query(spec).Select(x => x.Id).ToArray();

        [Fact]
        public void Employee_events_are_found_by_name_within_the_dates()
        {
            var designation = DesignationFactory.CreateDesignation(null, "Clerk", null);
            designation.Lock();
            var smith = NewCustomer("John", "Smith", 42);
            var jones = NewCustomer("Mary", "Jones", 43);
            var clerk = NewEmployee(smith, designation.Id);
            var teller = NewEmployee(jones, designation.Id);
            var training = Event(clerk, "Training");
            // Ten days back, so it is outside the one-day range and the name search still leaves
            // it out.
            var oldTraining = Event(clerk, "Training", daysAgo: 10);
            var meeting = Event(teller, "Meeting");
            var store = new InMemoryStore();
            store.Add(designation, smith, jones, clerk, teller, training, oldTraining, meeting);

            // "MIT" under the last-name filter matches Smith but not Jones, giving only the recent
            // training event.
            Assert.Equal(new[] { training.Id }, Ids(store, EventRegisterSpecifications.FullText(Today.AddDays(-1), Today, "MIT", (int)EventRegisterFilter.Customer_LastName)));
            // With null text and filter 99, no text filter applies, leaving the two events created
            // within the range.
            Assert.Equal(new[] { training.Id, meeting.Id }, Ids(store, EventRegisterSpecifications.FullText(Today.AddDays(-1), Today, null, 99)));
            // The designation is locked, yet its employees' events are still found above.
            Assert.True(designation.IsLocked);
        }

        [Fact]
        public void Factories_store_empty_optional_keys_as_null_and_roots_have_no_parent()
        {
            var employee = EmployeeFactory.CreateEmployee(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.Empty, Guid.Empty, null, null, 0, null, null, 0, 0, null, null, false);
            var period = TrainingPeriodFactory.CreateTrainingPeriod(Guid.Empty, Guid.Empty, "Induction", "HQ", new Duration(Today, Today), 0m, null, null, null, null, null, null, 0);
            // Guid.Empty as parent makes this a root designation, and the parent designation query
            // is expected to return only it.
            var root = DesignationFactory.CreateDesignation(Guid.Empty, "Manager", null);
            var child = DesignationFactory.CreateDesignation(root.Id, "Clerk", null);

            // Guid.Empty keys passed to the factories are expected to be stored as null.
            Assert.Null(employee.EmployeeTypeId);
            Assert.Null(employee.CostCenterId);
            Assert.Null(period.TrainingFacilitatorId);
            Assert.Null(period.TrainingTypeId);
            var store = new InMemoryStore();
            store.Add(root, child);
            Assert.Equal(new[] { root.Id }, Ids(store, DesignationSpecifications.ParentDesignations()));
        }

        [Fact]
        public void Temporary_role_search_matches_member_numbers_or_falls_back_to_reference2()
        {
            var smith = NewCustomer("John", "Smith", 42, "Dept A");
            var jones = NewCustomer("Mary", "Jones", 43, "Dept B");
            var e1 = NewEmployee(smith, Guid.NewGuid(), "NHIF-77");
            var e2 = NewEmployee(jones, Guid.NewGuid(), "NHIF-88");
            var r1 = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(e1.Id, "Teller", null, null, "leave cover");
            var r2 = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(e2.Id, "Teller", null, null, "leave cover");
            var store = new InMemoryStore();
            store.Add(smith, jones, e1, e2, r1, r2);

            // "M-042" under the member-number filter is expected to match member number 42 only.
            Assert.Equal(new[] { r1.Id }, Ids(store, EmployeeTemporaryRoleSpecifications.EmployeeTemporaryRoleFullText("M-042", (int)EmployeeFilter.MemberNumber)));
            // No member number matches "dept b", so the search is expected to fall back to
            // Reference2 and match "Dept B" regardless of case.
            Assert.Equal(new[] { r2.Id }, Ids(store, EmployeeTemporaryRoleSpecifications.EmployeeTemporaryRoleFullText("dept b", (int)EmployeeFilter.MemberNumber)));
            // "f-88" is expected to match the end of "NHIF-88" regardless of case.
            Assert.Equal(new[] { r2.Id }, Ids(store, EmployeeTemporaryRoleSpecifications.EmployeeTemporaryRoleFullText("f-88", (int)EmployeeFilter.NationalHealthInsuranceFundNumber)));
            // With an unknown filter value, the text is not applied and both roles are returned.
            Assert.Equal(new[] { r1.Id, r2.Id }, Ids(store, EmployeeTemporaryRoleSpecifications.EmployeeTemporaryRoleFullText("Smith", 999)));
        }

        [Fact]
        public void A_temporary_role_is_active_only_unlocked_and_within_both_its_dates_and_its_hours()
        {
            var employeeId = Guid.NewGuid();
            var now = DateTime.Now.TimeOfDay;
            // Runs from midnight to one tick before the next midnight, so any current time of day
            // falls inside it.
            var allDay = new TimeDuration(TimeSpan.Zero, TimeSpan.FromDays(1).Subtract(TimeSpan.FromTicks(1)));
            // Runs from yesterday to tomorrow, so today is inside the date range.
            var thisWeek = new Duration(Today.AddDays(-1), Today.AddDays(1));
            var active = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(employeeId, "Teller", thisWeek, allDay, null);
            var locked = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(employeeId, "Teller", thisWeek, allDay, null);
            locked.IsLocked = true;
            var ended = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(employeeId, "Teller", new Duration(Today.AddDays(-5), Today.AddDays(-1)), allDay, null);
            // Starts an hour after the current time, so the role passes its date check but fails
            // its hours check.
            var laterHours = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(employeeId, "Teller", thisWeek, new TimeDuration(now.Add(TimeSpan.FromHours(1)), now.Add(TimeSpan.FromHours(2))), null);
            var otherEmployee = EmployeeTemporaryRoleFactory.CreateEmployeeTemporaryRole(Guid.NewGuid(), "Teller", thisWeek, allDay, null);
            var store = new InMemoryStore();
            store.Add(active, locked, ended, laterHours, otherEmployee);

            // Of the five roles, only one is for this employee, unlocked, within its dates and
            // within its hours.
            Assert.Equal(new[] { active.Id }, Ids(store, EmployeeTemporaryRoleSpecifications.ActiveEmployeeTemporaryRoleWithEmployeeId(employeeId)));
        }

        [Fact]
        public void Suppressed_permissions_match_any_of_the_roles_given_and_every_role_when_none_is_given()
        {
            var role1 = Guid.NewGuid();
            var role2 = Guid.NewGuid();
            var p1 = EmployeeSuppressedPermissionFactory.CreateEmployeeSuppressedPermission(role1, 1, "audit");
            var p2 = EmployeeSuppressedPermissionFactory.CreateEmployeeSuppressedPermission(role2, 2, "audit");
            var p3 = EmployeeSuppressedPermissionFactory.CreateEmployeeSuppressedPermission(Guid.NewGuid(), 3, "audit");
            var store = new InMemoryStore();
            store.Add(p1, p2, p3);

            // The role ids act as an any-of list, so p3 with an unlisted role is left out.
            Assert.Equal(new[] { p1.Id, p2.Id }, Ids(store, EmployeeSuppressedPermissionSpecifications.EmployeeSuppressedPermissionWithEmployeeTemporaryRoleId(role1, role2)));
            // With no role ids passed, every permission is returned.
            Assert.Equal(new[] { p1.Id, p2.Id, p3.Id }, Ids(store, EmployeeSuppressedPermissionSpecifications.EmployeeSuppressedPermissionWithEmployeeTemporaryRoleId()));
        }

        [Fact]
        public void Pillar_measures_need_an_active_appraisal_period_but_period_measures_do_not()
        {
            var employeeId = Guid.NewGuid();
            var pillar = PerformancePillarFactory.CreatePerformancePillar("Service", 0.5);
            var objective = PerformanceObjectiveFactory.CreatePerformanceObjective(pillar.Id, employeeId, "Serve");
            // A default-constructed period is expected not to be active, which is the difference
            // between active and closed.
            var active = new EmployeeAppraisalPeriod { IsActive = true };
            var closed = new EmployeeAppraisalPeriod();
            active.GenerateNewIdentity();
            closed.GenerateNewIdentity();
            var current = PerformanceMeasureFactory.CreatePerformanceMeasure(active.Id, objective.Id, "Queue time", "5 min", 1, 0);
            var past = PerformanceMeasureFactory.CreatePerformanceMeasure(closed.Id, objective.Id, "Queue time", "9 min", 1, 0);
            var store = new InMemoryStore();
            store.Add(pillar, objective, active, closed, current, past);

            // The pillar lookup keeps only the measure whose appraisal period is active.
            Assert.Equal(new[] { current.Id }, Ids(store, PerformanceMeasureSpecifications.PerformancePillarWithEmployeeId(pillar.Id, employeeId)));
            // The period lookup returns the measure under the closed period, so it does not check
            // whether the period is active.
            Assert.Equal(new[] { past.Id }, Ids(store, PerformanceMeasureSpecifications.EmployeeAppraisalPeriodWithEmployeeId(closed.Id, employeeId)));
        }

        [Fact]
        public void Event_search_under_All_matches_only_a_serial_number_and_other_text_adds_nothing()
        {
            var smith = NewCustomer("John", "Smith", 1);
            var jones = NewCustomer("Mary", "Jones", 2);
            smith.SerialNumber = 12;
            var e1 = NewEmployee(smith, Guid.NewGuid());
            var e2 = NewEmployee(jones, Guid.NewGuid());
            var a = Event(e1, "Training");
            var b = Event(e2, "Training");
            var store = new InMemoryStore();
            store.Add(smith, jones, e1, e2, a, b);

            // Under the All filter, "1,2" is expected to select only the event whose customer has
            // serial number 12.
            Assert.Equal(new[] { a.Id }, Ids(store, EventRegisterSpecifications.FullText(Today, Today, "1,2", (int)EventRegisterFilter.All)));
            // "Smith" matches no serial number, and under All it narrows nothing, so both events
            // are returned.
            Assert.Equal(new[] { a.Id, b.Id }, Ids(store, EventRegisterSpecifications.FullText(Today, Today, "Smith", (int)EventRegisterFilter.All)));
            // "ones" matches within the last name Jones.
            Assert.Equal(new[] { b.Id }, Ids(store, EventRegisterSpecifications.FullText(Today, Today, "ones", (int)EventRegisterFilter.Customer_LastName)));
        }

        [Fact]
        public void Training_periods_match_status_and_dates_and_text_in_description_or_creator()
        {
            TrainingPeriod Period(string description, byte status, string createdBy)
            {
                var period = TrainingPeriodFactory.CreateTrainingPeriod(null, null, description, "HQ", new Duration(Today, Today), 0m, null, null, null, null, null, null, status);
                // CreatedBy is set so the text search can match a creator name as well as a
                // description.
                period.CreatedBy = createdBy;
                return period;
            }
            var induction = Period("Induction", 1, "hr.clerk");
            var byCreator = Period("Credit", 1, "induction.lead");
            var otherStatus = Period("Induction", 2, "hr.clerk");
            var old = Period("Induction", 1, "hr.clerk");
            // Created 30 days back, outside the one-day range, so it is excluded despite matching
            // text and status.
            old.CreatedDate = Today.AddDays(-30);
            var store = new InMemoryStore();
            store.Add(induction, byCreator, otherStatus, old);

            // "INDUCTION" is expected to match the description "Induction" and the creator
            // "induction.lead" regardless of case; status 2 is excluded.
            Assert.Equal(new[] { induction.Id, byCreator.Id }, Ids(store, TrainingPeriodSpecifications.TrainingPeriodWithDurationAndFilterText(Today.AddDays(-1), Today, "INDUCTION", 1)));
            // Empty text applies no text filter, but the status and date filters still leave the
            // same two periods.
            Assert.Equal(new[] { induction.Id, byCreator.Id }, Ids(store, TrainingPeriodSpecifications.TrainingPeriodWithDurationAndFilterText(Today.AddDays(-1), Today, "", 1)));
        }
    }
}
