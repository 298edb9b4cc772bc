/*
 * Bancassurance records are linked by id: each payment points to a policy, each policy to a
 * client, and a client may point to a registry customer. Searches start from the record being
 * queried and read names, identity numbers or branches either through the linked customer or from
 * the client's own details, so each test stores the whole chain in one InMemoryStore. The helpers
 * fix every factory argument except the links and the few values a test searches on. Filters and
 * client types are passed as ints, and expected arrays follow the order the records were added.
 */
using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClaimAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClaimCallbackAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceCompanyAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePaymentAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePolicyAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceProductAgg;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceTypeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class BancassuranceTests
    {
        /// <summary>
        /// The client type code that most tests use for individual clients.
        /// </summary>
        private const byte Individual = (byte)InsuranceClientType.Individual;

        private static InMemoryStore Store(params Entity[] records)
        {
            var store = new InMemoryStore();
            store.Add(records);
            return store;
        }

        // The registry has no customer factory.
        private static Customer Member(string lastName, string pin = null, Guid? branchId = null)
        {
            // Built by hand, so GenerateNewIdentity provides the Id that clients link to; the pin
            // and branch matter only for the policy search.
            var customer = new Customer { PersonalIdentificationNumber = pin, BranchId = branchId, Individual = new Individual("Jane", lastName, null, null) };
            customer.GenerateNewIdentity();
            return customer;
        }

        private static InsuranceClient Client(byte type, Guid? customerId, Individual individual = null, string pin = null) =>
            InsuranceClientFactory.CreateInsuranceClient(type, 0, customerId, individual, null, null, pin, null);

        private static InsurancePolicy Policy(InsuranceClient client, string number) =>
            InsurancePolicyFactory.CreateInsurancePolicy(client.Id, "TP-" + number, "USSD", "Active", true, false, number, "guid", "Funeral", "Life",
                "Family", 0m, 50000m, false, false, "MPESA", 0m, 300m, "FN1", null, false, false, null);

        private static InsurancePayment Payment(InsurancePolicy policy, bool notified = false) =>
            InsurancePaymentFactory.CreateInsurancePayment(policy.Id, "PAY-" + policy.PolicyNumber, "USSD", 30000m, 30000m, "MNO", "Paid", "App", "Done", notified, null);

        [Fact]
        public void Insurance_payments_are_found_by_the_last_name_on_the_customer_or_on_the_client()
        {
            var type = InsuranceTypeFactory.CreateInsuranceType("Funeral cover");
            var company = InsuranceCompanyFactory.CreateInsuranceCompany(Guid.NewGuid(), "Jubilee", null);
            var product = InsuranceProductFactory.CreateInsuranceProduct(type.Id, Guid.NewGuid(), "Family funeral");
            product.Lock();
            var kamau = Member("Kamau");
            // The first client links to a customer, the second holds its own individual details,
            // and the third has an unrelated last name.
            InsuranceClient member = Client(Individual, kamau.Id), walkIn = Client(Individual, null, new Individual("Ann", "Kamande", null, null)),
                other = Client(Individual, null, new Individual("Tom", "Otieno", null, null));
            InsurancePolicy p1 = Policy(member, "POL-1"), p2 = Policy(walkIn, "POL-2"), p3 = Policy(other, "POL-3");
            InsurancePayment pay1 = Payment(p1), pay2 = Payment(p2), pay3 = Payment(p3);
            var store = Store(type, company, product, kamau, member, walkIn, other, p1, p2, p3, pay1, pay2, pay3);

            // "KAM" finds the customer-linked payment through the customer and the walk-in payment
            // through the client's own name, ignoring case.
            var found = store.Query(InsurancePaymentSpecifications.FullText("KAM", (int)InsurancePaymentFilter.CustomerLastname));

            Assert.Equal(new[] { pay1, pay2 }, found);
            Assert.True(product.IsLocked);
            // The product text search ignores case.
            Assert.Equal(new[] { product }, store.Query(InsuranceProductSpecifications.FullText("funeral")));
            // The policy-number filter reaches the policy from the payment, also ignoring case.
            Assert.Equal(new[] { pay2 }, store.Query(InsurancePaymentSpecifications.FullText("pol-2", (int)InsurancePaymentFilter.PolicyNumber)));
        }

        [Fact]
        public void Client_search_keeps_the_type_and_reads_the_customer_for_individuals_and_own_details_otherwise()
        {
            var kamau = Member("Kamau");
            // This client links to a customer and also carries different details of its own, which
            // shows which of the two the search reads.
            var linked = Client(Individual, kamau.Id, new Individual("Ann", "Otieno", null, null));
            var walkIn = Client(Individual, null, new Individual("Ann", "Kamande", null, null));
            var company = InsuranceClientFactory.CreateInsuranceClient((byte)InsuranceClientType.NonIndividual, 0, null, null,
                new NonIndividual("Kamau Traders", "REG-1"), null, null, null);
            linked.SerialNumber = 5;
            walkIn.SerialNumber = 15;
            // The company shares serial 5 with the linked client, so the serial search below also
            // shows the type condition at work.
            company.SerialNumber = 5;
            var store = Store(kamau, linked, walkIn, company);
            Func<string, InsuranceClientType, InsuranceClientFilter, IEnumerable<InsuranceClient>> search = (text, type, filter) =>
                store.Query(InsuranceClientSpecifications.InsuranceClientFullText(text, (int)type, (int)filter));

            // For this search only the linked customer's last name is read: the linked client
            // matches, while the walk-in client is left out although its own last name contains
            // the text.
            Assert.Equal(new[] { linked }, search("kam", InsuranceClientType.Individual, InsuranceClientFilter.IndividualLastName));
            Assert.Equal(new[] { company }, search("traders", InsuranceClientType.NonIndividual, InsuranceClientFilter.NonIndividualRegistrationName));
            // Serial 5 among individuals finds the linked client, not the walk-in client with
            // serial 15 nor the non-individual with serial 5.
            Assert.Equal(new[] { linked }, search("5", InsuranceClientType.Individual, InsuranceClientFilter.IndividualPolicyRef));
            // Non-numeric text puts no condition on the serial, which leaves all individual
            // clients.
            Assert.Equal(new[] { linked, walkIn }, search("abc", InsuranceClientType.Individual, InsuranceClientFilter.IndividualPolicyRef));
            // Text that no client holds still returns the company under the Reference1 filter, so
            // only the type condition applies here.
            Assert.Equal(new[] { company }, search("zzz", InsuranceClientType.NonIndividual, InsuranceClientFilter.Reference1));
            // Blank text keeps just the type condition.
            Assert.Equal(new[] { linked, walkIn }, search(" ", InsuranceClientType.Individual, InsuranceClientFilter.IndividualLastName));
        }

        [Fact]
        public void Policy_search_matches_the_customer_or_the_client_and_reads_the_branch_only_through_the_customer()
        {
            var nakuru = BranchFactory.CreateBranch(null, null, "Nakuru", null);
            // The customer's pin and branch are what the policy searches read through the link.
            var kamau = Member("Kamau", "A123", nakuru.Id);
            // The second client's own pin contains the customer's pin in a different case; the
            // third client's pin is unrelated.
            InsuranceClient linked = Client(Individual, kamau.Id), own = Client(Individual, null, null, "a1239"), other = Client(Individual, null, null, "Z9");
            InsurancePolicy p1 = Policy(linked, "P1"), p2 = Policy(own, "P2"), p3 = Policy(other, "P3");
            var store = Store(nakuru, kamau, linked, own, other, p1, p2, p3);
            Func<string, int, IEnumerable<InsurancePolicy>> search = (text, filter) => store.Query(InsurancePolicySpecifications.FullText(text, filter));

            // The id-card filter reads the customer's pin for p1 and the client's own pin for p2,
            // matching on part of the value and ignoring case.
            Assert.Equal(new[] { p1, p2 }, search("A123", (int)InsurancePolicyFilter.IdCardNumber));
            // The branch is read only through the customer, so the policy whose client has no
            // customer does not match.
            Assert.Equal(new[] { p1 }, search("nakuru", (int)InsurancePolicyFilter.Branch));
            // An unknown filter adds no condition.
            Assert.Equal(new[] { p1, p2, p3 }, search("nakuru", 99));
        }

        [Fact]
        public void Third_party_notifiable_records_are_unnotified_and_within_the_day_cap()
        {
            var client = Client(Individual, null);
            var notified = Client(Individual, null);
            notified.IsThirdPartyNotified = true;
            var old = Client(Individual, null);
            // Two days back: outside a 1-day cap, inside a 2-day cap.
            old.CreatedDate = DateTime.Now.AddDays(-2);
            InsurancePolicy policy = Policy(client, "P1"), oldPolicy = Policy(client, "P2"), notifiedPolicy = Policy(client, "P3");
            oldPolicy.CreatedDate = DateTime.Now.AddDays(-2);
            notifiedPolicy.IsThirdPartyNotified = true;
            InsurancePayment payment = Payment(policy), notifiedPayment = Payment(policy, true), oldPayment = Payment(policy);
            oldPayment.CreatedDate = DateTime.Now.AddDays(-2);
            var store = Store(client, notified, old, policy, oldPolicy, notifiedPolicy, payment, notifiedPayment, oldPayment);

            // A cap of 1 keeps only the recent unnotified client; a cap of 2 adds the old client
            // and still skips the notified one.
            Assert.Equal(new[] { client }, store.Query(InsuranceClientSpecifications.ThirdPartyNotifiableQueries(1)));
            Assert.Equal(new[] { client, old }, store.Query(InsuranceClientSpecifications.ThirdPartyNotifiableQueries(2)));
            // The policy and payment specifications apply the same rule: recent and not yet
            // notified.
            Assert.Equal(new[] { policy }, store.Query(InsurancePolicySpecifications.ThirdPartyNotifiableQueries(1)));
            Assert.Equal(new[] { payment }, store.Query(InsurancePaymentSpecifications.ThirdPartyNotifiableQueries(1)));
        }

        [Fact]
        public void Client_factory_stores_an_empty_customer_as_none_and_claims_keep_their_client()
        {
            var kamau = Member("Kamau");
            var linked = Client(Individual, kamau.Id);
            // A Guid.Empty customer is stored as no customer, so the customer lookup below skips
            // this client.
            var unlinked = Client(Individual, Guid.Empty);
            unlinked.Lock();
            // The claim is tied to the client, not to the customer.
            var claim = InsuranceClaimFactory.CreateInsuranceClaim(linked.Id, "CLM-1", 1, "Self", null, DateTime.Today, null, null, null, null,
                "Open", null, true, null, null, false, DateTime.Now, false, false, true, 0m, 0m, 1500000m, false, null);
            var callback = InsuranceClaimCallbackFactory.CreateInsuranceClaimCallback(linked.Id, "CLM-1", 2, true, false, null);

            Assert.Null(unlinked.CustomerId);
            Assert.True(unlinked.IsLocked);
            // Only the linked client carries the customer's id.
            Assert.Equal(new[] { linked }, Store(kamau, linked, unlinked).Query(InsuranceClientSpecifications.CustomerId(kamau.Id)));
            Assert.NotEqual(Guid.Empty, claim.Id);
            Assert.Equal(linked.Id, claim.InsuranceClientId);
            // The payout passed to the factory is stored unchanged.
            Assert.Equal(1500000m, claim.PayOutInCents);
            // The callback keeps the count it was created with.
            Assert.Equal(2, callback.Count);
        }
    }
}
