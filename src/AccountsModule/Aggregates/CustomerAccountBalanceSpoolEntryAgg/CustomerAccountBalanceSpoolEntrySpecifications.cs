/*
 * Builds query specifications for balance spool entries, run by Entity Framework against SQL
 * Server. One overload filters by spool alone. Another filters by spool and status, plus an
 * optional customer search whose field is chosen by a CustomerFilter value. A separate method
 * selects entries of status 1 created within a number of days. The day count and every customer
 * search except member number use SqlFunctions, which only work once translated into SQL and throw
 * if called directly, so those predicates must run inside a LINQ to Entities query.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolEntryAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolEntrySpecifications.
    /// </summary>
    public static class CustomerAccountBalanceSpoolEntrySpecifications
    {
        #region  Specifications

        /// <summary>
        /// Defaults the spec.
        /// </summary>
        /// <returns>Specification&lt;CustomerAccountBalanceSpoolEntry&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpoolEntry> DefaultSpec()
        {
            // Matches every entry and is the starting point that the spool filter narrows.
            Specification<CustomerAccountBalanceSpoolEntry> specification =
                new TrueSpecification<CustomerAccountBalanceSpoolEntry>();
            return specification;
        }

        /// <summary>
        /// Customers the account balance spool entry with customer account balance spool identifier.
        /// </summary>
        /// <param name="customerAccountBalanceSpoolId">The customer account balance spool identifier.</param>
        /// <returns>Specification&lt;CustomerAccountBalanceSpoolEntry&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpoolEntry>
            CustomerAccountBalanceSpoolEntryWithCustomerAccountBalanceSpoolId(Guid customerAccountBalanceSpoolId)
        {
            Specification<CustomerAccountBalanceSpoolEntry> specification = DefaultSpec();
            // Guid.Empty is treated as no filter, so the result is every entry of every spool
            // rather than none.
            if (customerAccountBalanceSpoolId != Guid.Empty)
            {
                var rSpec =
                    new DirectSpecification<CustomerAccountBalanceSpoolEntry>(
                        c => c.CustomerAccountBalanceSpoolId == customerAccountBalanceSpoolId);
                specification &= rSpec;
            }

            return specification;
        }

        /// <summary>
        /// Customers the account balance spool entry with customer account balance spool identifier.
        /// </summary>
        /// <param name="customerAccountBalanceSpoolId">The customer account balance spool identifier.</param>
        /// <param name="status">The status.</param>
        /// <param name="text">The text.</param>
        /// <param name="customerFilter">The customer filter.</param>
        /// <returns>Specification&lt;CustomerAccountBalanceSpoolEntry&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpoolEntry>
            CustomerAccountBalanceSpoolEntryWithCustomerAccountBalanceSpoolId(Guid customerAccountBalanceSpoolId,
                int status, string text, int customerFilter)
        {
            // Unlike the first overload, the spool id is always applied here, even when it is
            // Guid.Empty, and Status must equal the given int exactly. The byte column is widened
            // to int for the comparison, so a status above 255 or below 0 matches nothing.
            Specification<CustomerAccountBalanceSpoolEntry> specification =
                new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                    c.CustomerAccountBalanceSpoolId == customerAccountBalanceSpoolId && c.Status == status);
            // Null, empty or whitespace text skips the customer search entirely, leaving only the
            // spool and status match.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitized once here, and that result is the pattern used by every
                // PatIndex case below; the member-number case also strips punctuation from it
                // before parsing.
                text = text.SanitizePatIndexInput();
                // The int is cast to CustomerFilter without a range check. A value that matches no
                // case adds no condition, so the search text is ignored.
                switch ((CustomerFilter) customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        var number = 0;
                        // If parsing fails, including for a number too large for int, the case
                        // ends with no member-number condition. The search then falls back to
                        // spool and status only instead of returning nothing. A parsed value must
                        // equal MemberNumber exactly, not partly.
                        if (!int.TryParse(text.StripPunctuation(), out number)) break;
                        specification &=
                            new DirectSpecification<CustomerAccountBalanceSpoolEntry>(
                                x => x.CustomerAccount.Customer.MemberNumber == number);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        // PATINDEX returns the 1-based start of the first match and 0 when there
                        // is none, so > 0 keeps rows where the pattern is found. A NULL field
                        // yields NULL in SQL, which fails the test and drops the row.
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(
                            c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) >
                                 0);
                        break;
                    // The name, identity card and Huduma number searches go through
                    // Customer.Individual, while Organization and RegistrationNumber go through
                    // Customer.NonIndividual. A customer whose searched column is NULL is
                    // excluded.
                    case CustomerFilter.FirstName:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.Organization:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.RegistrationNumber:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) >
                            0);
                        break;
                    // Each address case, from AddressLine1 through MobileLine, searches one column
                    // of Customer.Address.
                    case CustomerFilter.AddressLine1:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    // The three reference filters map to Reference1, Reference2 and Reference3 in
                    // that order: branch, employee and employer.
                    case CustomerFilter.BranchReference:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.EmployeeReference:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.EmployerReference:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // Branch, Employer, DutyStation and ElectoralZone are matched on the
                    // Description of the related record, not on its identifier, so the search is
                    // by description text.
                    case CustomerFilter.Branch:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.HudumaNumber:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.Employer:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutyStation:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.ElectoralZone:
                        specification &= new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.ElectoralZone.Description) > 0);
                        break;
                }
            }

            // At most one customer condition is ANDed onto the spool and status match, since each
            // case breaks after adding its own.
            return specification;
        }

        #endregion

        /// <summary>
        /// Queables the customer account balance spool entries.
        /// </summary>
        /// <param name="daysCap">The days cap.</param>
        /// <returns>Specification&lt;CustomerAccountBalanceSpoolEntry&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpoolEntry> QueableCustomerAccountBalanceSpoolEntries(
            int daysCap)
        {
            // DateDiff with DD counts calendar-day boundaries between CreatedDate and the database
            // server's GETDATE(), not the application clock. With daysCap 3, an entry created at
            // any time three days before today gives 3 and is kept, while one created four days
            // before gives 4 and is dropped. Only entries with Status 1 qualify.
            Specification<CustomerAccountBalanceSpoolEntry> specification =
                new DirectSpecification<CustomerAccountBalanceSpoolEntry>(c =>
                    SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap &&
                    c.Status == 1);
            return specification;
        }
    }
}
