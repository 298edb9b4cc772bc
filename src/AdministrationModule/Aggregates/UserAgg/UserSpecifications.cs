/*
 * Builds query specifications over User that are translated to SQL and reach through the employee
 * to the customer's individual and address data. FullText and the text overload of WithRoleId OR
 * together substring checks on six fields. FullTextWithFilter picks one field by an EmployeeFilter
 * code and matches it with SQL PATINDEX, or by number for member and account numbers. The
 * remaining methods are single equality filters and a query for recent users who have not yet been
 * notified to the third party. Each text search starts from a match-all or role spec and narrows
 * it only for non-blank text.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.UserAgg
{
    public static class UserSpecifications
    {
        public static Specification<User> DefaultSpec()
        {
            Specification<User> spec = new TrueSpecification<User>();
            return spec;
        }

        /// <summary>
        /// A user matches when the text is contained in its own description, in the customer's
        /// email or mobile line, in the individual's first or last name, or in its role
        /// description. Blank text returns every user.
        /// </summary>
        public static Specification<User> FullText(string text)
        {
            Specification<User> spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSepecUserDescription = new DirectSpecification<User>(c => c.Description.Contains(text));
                var textSepecAddressEmail = new DirectSpecification<User>(c => c.Employee.Customer.Address.Email.Contains(text));
                var textSepecAddressMobileLine = new DirectSpecification<User>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                var textSepecIndividualFirstName = new DirectSpecification<User>(c => c.Employee.Customer.Individual.FirstName.Contains(text));
                var textSepecIndividualLastName = new DirectSpecification<User>(c => c.Employee.Customer.Individual.LastName.Contains(text));
                var textSepecRoleDescription = new DirectSpecification<User>(c => c.Role.Description.Contains(text));

                // The six checks are OR-ed into one clause and AND-ed onto the true default, so a
                // match on any single field is enough.
                spec &= textSepecUserDescription | textSepecAddressEmail | textSepecAddressMobileLine |
                    textSepecIndividualFirstName | textSepecIndividualLastName | textSepecRoleDescription;
            }

            return spec;
        }

        /// <summary>
        /// employeeFilter is an int cast to EmployeeFilter. A value with no case below adds no
        /// condition, so every user matches, just as with blank text.
        /// </summary>
        public static Specification<User> FullTextWithFilter(string text, int employeeFilter)
        {
            Specification<User> spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {

                // The text is passed through SanitizePatIndexInput before it is used as the
                // PATINDEX pattern, and the numeric branches below also parse from this sanitized
                // text.
                text = text.SanitizePatIndexInput();

                // Each case narrows the search by exactly one column. PATINDEX returns the 1-based
                // position of the pattern in the column, or 0 when it is absent, so > 0 means a
                // match.
                switch ((EmployeeFilter)employeeFilter)
                {
                    case EmployeeFilter.None:
                        var memberNumber = 0;
                        // With no filter, the text is treated as a member number when its
                        // punctuation-stripped digits parse as an int. For example, extracted
                        // digits "0042" parse to 42, and only member number 42 matches. More than
                        // ten digits overflow int, so TryParse fails, and so does text that yields
                        // no digits. In both cases the search falls back to PATINDEX on
                        // Reference2.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            spec &= new DirectSpecification<User>(x =>
                                x.Employee.Customer.MemberNumber == memberNumber);
                        }
                        else spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;

                    case EmployeeFilter.AccountNumber:
                        var accountNumber = 0;
                        // The account-number case works the same way, but it compares
                        // AccountNumber and falls back to PATINDEX on Reference1 when the digits
                        // do not parse.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                            spec &= new DirectSpecification<User>(x =>
                                x.Employee.Customer.AccountNumber == accountNumber);
                        else spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;
                    // From here on, each case runs PATINDEX of the sanitized text against one
                    // column, without numeric parsing. Identifiers such as the personal file
                    // number are therefore matched as text.
                    case EmployeeFilter.PersonalFileNumber:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalFileNumber) > 0);
                        break;
                    case EmployeeFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case EmployeeFilter.FirstName:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                        break;
                    case EmployeeFilter.LastName:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                        break;
                    case EmployeeFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case EmployeeFilter.AddressLine1:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                        break;
                    case EmployeeFilter.AddressLine2:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                        break;
                    case EmployeeFilter.Street:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                        break;
                    case EmployeeFilter.PostalCode:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                        break;
                    case EmployeeFilter.City:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                        break;
                    case EmployeeFilter.Email:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                        break;

                    case EmployeeFilter.LandPhone:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                        break;
                    case EmployeeFilter.MobilePhone:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                        break;

                    case EmployeeFilter.Reference1:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;

                    case EmployeeFilter.Reference2:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;
                    case EmployeeFilter.Reference3:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                        break;

                    // This case and the next two read columns on the Employee itself rather than
                    // on its customer.
                    case EmployeeFilter.SocialSecurityFundNumber:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.NationalSocialSecurityFundNumber) > 0);
                        break;

                    // The health insurance filter maps to the employee column
                    // NationalHospitalInsuranceFundNumber.
                    case EmployeeFilter.NationalHealthInsuranceFundNumber:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.NationalHospitalInsuranceFundNumber) > 0);
                        break;
                    case EmployeeFilter.Remarks:
                        spec &= new DirectSpecification<User>(c =>
                            SqlFunctions.PatIndex(text, c.Employee.Remarks) > 0);
                        break;
                }
            }

            return spec;
        }

        /// <summary>
        /// Matches users who are not yet notified and whose creation lies at most daysCap day
        /// boundaries before the database server's current date, measured by DATEDIFF in days. For
        /// example, with daysCap 3 on the 10th, users created on the 7th to the 10th qualify, and a
        /// user created on the 6th (difference 4) does not.
        /// </summary>
        public static Specification<User> QueableUsers(int daysCap)
        {
            return new DirectSpecification<User>(c =>
                SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap &&
                c.IsThirdPartyNotified == false);
        }

        public static Specification<User> WithThirdPartyReference(string thirdPartyReference)
        {
            return new DirectSpecification<User>(c => c.ThirdPartyReference == thirdPartyReference);
        }

        public static Specification<User> WithRoleId(Guid roleId)
        {
            return new DirectSpecification<User>(c => c.RoleId == roleId);
        }

        /// <summary>
        /// Unlike FullText, Description must equal the argument exactly rather than merely contain
        /// it.
        /// </summary>
        public static Specification<User> WithDescription(string description)
        {
            return new DirectSpecification<User>(c => c.Description == description);
        }

        public static Specification<User> WithEmployeeId(Guid employeeId)
        {
            return new DirectSpecification<User>(c => c.EmployeeId == employeeId);
        }

        /// <summary>
        /// Starts from the role filter instead of a true default, then adds the same six-field OR
        /// search as FullText. Blank text returns every user in the role.
        /// </summary>
        public static Specification<User> WithRoleId(Guid roleId, string text)
        {
            Specification<User> spec = new DirectSpecification<User>(c => c.RoleId == roleId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSepecUserDescription = new DirectSpecification<User>(c => c.Description.Contains(text));
                var textSepecAddressEmail = new DirectSpecification<User>(c => c.Employee.Customer.Address.Email.Contains(text));
                var textSepecAddressMobileLine = new DirectSpecification<User>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                var textSepecIndividualFirstName = new DirectSpecification<User>(c => c.Employee.Customer.Individual.FirstName.Contains(text));
                var textSepecIndividualLastName = new DirectSpecification<User>(c => c.Employee.Customer.Individual.LastName.Contains(text));
                var textSepecRoleDescription = new DirectSpecification<User>(c => c.Role.Description.Contains(text));

                // Because the OR clause is AND-ed onto the role condition, a text hit on a user in
                // another role is still excluded.
                spec &= textSepecUserDescription | textSepecAddressEmail | textSepecAddressMobileLine |
                    textSepecIndividualFirstName | textSepecIndividualLastName | textSepecRoleDescription;
            }

            return spec;
        }
    }
}
