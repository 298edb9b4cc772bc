/*
 * Each test gets its own InMemoryStore, fills it with mobile loans and message type indicators
 * made by their factories, then runs the domain specifications against it and checks the results.
 * The Loans helper turns any mobile loan specification into sorted descriptions, so expected
 * arrays are alphabetical whatever order the loans were added in. The Loan helper both creates and
 * stores a loan, so every loan a test makes is visible to later queries.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.AlternateChannelMessageTypeIndicatorAgg;
using Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.MobileLoanAgg;
using Domain.Seedwork.Specification;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class AlternateChannelsTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test starts with an empty
        /// store.
        /// </summary>
        private readonly InMemoryStore store = new InMemoryStore();

        private string[] Loans(ISpecification<MobileLoan> specification)
        {
            return store.Query(specification).Select(l => l.Description).OrderBy(d => d).ToArray();
        }

        private MobileLoan Loan(Guid loanProductId, short code, string description)
        {
            // Code is not a factory argument, so it is set after creation; the other factory
            // arguments stay fixed for every loan.
            var loan = MobileLoanFactory.CreateMobileLoan(loanProductId, null, description, 3, 12.5);
            loan.Code = code;
            store.Add(loan);
            return loan;
        }

        [Fact]
        public void Alternate_channels_job_sets_up_indicators_and_mobile_loans_and_finds_them()
        {
            var salaryProduct = Guid.NewGuid();
            Loan(salaryProduct, 1, "Salary Advance");
            var schoolFees = Loan(salaryProduct, 2, "School Fees");
            Loan(Guid.NewGuid(), 12, "Emergency Loan");
            // Only one loan is locked, and the product query below still returns it, so these
            // specifications do not filter out locked loans.
            schoolFees.Lock();
            store.Add(
                AlternateChannelMessageTypeIndicatorFactory.CreateAlternateChannelMessageTypeIndicator(1, "0200", "Financial request"),
                AlternateChannelMessageTypeIndicatorFactory.CreateAlternateChannelMessageTypeIndicator(1, "0400", "Reversal"),
                AlternateChannelMessageTypeIndicatorFactory.CreateAlternateChannelMessageTypeIndicator(2, "0800", "Network"));

            Assert.True(schoolFees.IsLocked);
            // Upper-case text finds the mixed-case description, so the full-text match ignores
            // case.
            Assert.Equal(new[] { "Salary Advance" }, Loans(MobileLoanSpecifications.MobileLoanFullText("ADVANCE")));
            Assert.Equal(new[] { "Salary Advance", "School Fees" }, Loans(MobileLoanSpecifications.MobileLoanWithLoanProductId(salaryProduct)));
            Assert.Equal(new[] { "Emergency Loan" }, Loans(MobileLoanSpecifications.MobileLoanWithCode(12)));
            // Only the two indicators of channel type 1 come back; the type-2 indicator is left
            // out.
            Assert.Equal(new[] { "0200", "0400" }, store.Query(AlternateChannelMessageTypeIndicatorSpecifications
                .AlternateChannelMessageTypeIndicatorWithAlternateChannelType(1)).Select(i => i.MessageTypeIndicator).OrderBy(i => i));
        }

        [Fact]
        public void Mobile_loan_factory_stores_an_empty_disbursement_mode_as_null()
        {
            var mode = Guid.NewGuid();

            // Guid.Empty is stored as no mode, while a real id is kept as given.
            Assert.Null(MobileLoanFactory.CreateMobileLoan(Guid.NewGuid(), Guid.Empty, "Salary Advance", 3, null).LoanDisbursementModeId);
            Assert.Equal(mode, MobileLoanFactory.CreateMobileLoan(Guid.NewGuid(), mode, "Salary Advance", 3, null).LoanDisbursementModeId);
        }

        [Fact]
        public void Mobile_loan_number_search_matches_the_code_or_the_description()
        {
            Loan(Guid.NewGuid(), 12, "Emergency Loan");
            Loan(Guid.NewGuid(), 3, "12 Month Asset Loan");
            Loan(Guid.NewGuid(), 4, "Salary Advance");

            // Text "12" finds the loan whose code is 12 and the loan whose description contains
            // "12".
            Assert.Equal(new[] { "12 Month Asset Loan", "Emergency Loan" }, Loans(MobileLoanSpecifications.MobileLoanFullText("12")));
            // The test expects "1,2" to match code 12 but no description, so the value compared
            // with Code is not the raw text.
            Assert.Equal(new[] { "Emergency Loan" }, Loans(MobileLoanSpecifications.MobileLoanFullText("1,2")));
            // Whitespace-only text adds no condition and returns all three loans.
            Assert.Equal(3, Loans(MobileLoanSpecifications.MobileLoanFullText(" ")).Length);
        }
    }
}
